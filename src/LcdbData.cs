/*
 * Holds one chart document in a form XmlSerializer can read and write: string settings for the
 * title, axis titles, chart type, 3D view, Y limits, labels and row/column swap, followed by a
 * list of named rows with up to five values each. A single shared copy lives in Instance.
 * LoadFromXmlFile replaces it from the file named on the command line, while the other methods
 * write or read a fixed settings file in the executable's folder. All values stay as strings, and
 * flags are read elsewhere by comparing with "TRUE".
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using System.IO;

namespace LcGraph
{
    /// <summary>
    /// XmlSerializer reads and writes the public fields and needs the public parameterless
    /// constructor below. The Serializable attribute does not affect it.
    /// </summary>
    [Serializable]
    public class LcdbData
    {
        public string ChangeRC;         // グラフの座標軸を逆にするかどうか
        public string Title;            // グラフタイトル                 
        public string XTitle;           // x軸のタイトル
        public string YTitle1;          // y軸のタイトル1
        public string YTitle2;          // y軸のタイトル2
        public string GrType;           // グラフの種類             
        public string Gr3D;             // 3Dグラフかどうか
        public string GrMin;            // グラフの最小値
        public string GrMax;            // グラフの最大値
        public string NameData1;        // データ名称
        public string NameData2;        // データ名称
        public string NameData3;        // データ名称
        public string NameData4;        // データ名称
        public string NameData5;        // データ名称
        public string DataLabel;        // データをラベル表示するかどうか
        /// <summary>
        /// This is the data part: one Itemdata per row, with the row name and up to five values,
        /// all kept as text.
        /// </summary>
        public List<Itemdata> SoarEmployee; // 以降データ部


        //明細データ
        public struct Itemdata
        {
            public string Name;
            public string Data1;
            public string Data2;
            public string Data3;
            public string Data4;
            public string Data5;
        }

        //コンストラクタ
        public LcdbData()
        {
            // A new object starts with an empty, non-null row list. When reading, the serializer
            // adds the rows from the file to this list.
            SoarEmployee = new List<Itemdata>();
        }

        [NonSerialized()]
        static LcdbData _instance = null;

        // Singletonの実装
        [XmlIgnore]
        public static LcdbData Instance
        {
            get
            {
                // The instance is created on first read. After a null is assigned, the next read
                // creates a fresh empty one.
                if (_instance == null)
                {
                    _instance = new LcdbData();
                }
                return _instance;
            }
            set
            {
                _instance = value;
            }
        }

        /// <summary>
        /// XMLファイルからデータを読み込む
        /// </summary>
        public static bool LoadFromXmlFile(string[] args)
        {
            string filepath = null;

            // The path is the second element of the array, so an array of length 0 or 1 gives
            // false without touching the disk.
            if (args.Length >= 2)
            {
                filepath = args[1];
            }

            if (filepath == null)
            {
                return false;
            }

            try
            {
                // The file is read with code page 932 whatever its XML declaration says.
                StreamReader m_Strm = new StreamReader(filepath, Encoding.GetEncoding(932));
                XmlSerializer serializer = new XmlSerializer(typeof(LcdbData));
                object obj;
                try
                {
                    obj = serializer.Deserialize(m_Strm);
                }
                finally
                {
                    m_Strm.Close();
                }
                // If the result is not an LcdbData, as gives null, and the next read of Instance
                // creates an empty object.
                Instance = obj as LcdbData;

                return true;
            }
            catch (FileNotFoundException)
            {
                return false;
            }

        }

        /// <summary>
        /// XMLファイルへ書き込む(保存用)
        /// </summary>
        public static void SaveToXmlFile()
        {
            string filename = GetSettingPath();
            // FileMode.Create replaces any existing file, so the whole Instance is written fresh.
            FileStream stream = new FileStream(filename, FileMode.Create, FileAccess.Write);
            XmlSerializer serializer = new XmlSerializer(typeof(LcdbData));
            serializer.Serialize(stream, Instance);
            stream.Close();
        }

        /// <summary>
        /// 設定ファイルからデータを読み込む
        /// </summary>
        public static void LoadFromBinaryFile()
        {
            string filename = GetSettingPath();
            FileStream stream = new FileStream(filename, FileMode.Open, FileAccess.Read);
            XmlSerializer serializer = new XmlSerializer(typeof(LcdbData));
            object deserialized;
            try
            {
                deserialized = serializer.Deserialize(stream);
            }
            finally
            {
                stream.Close();
            }
            Instance = (LcdbData)deserialized;
        }

        /// <summary>
        /// 設定ファイルへ書き込む(保存用)
        /// </summary>
        public static void SaveToBinaryFile()
        {
            string filename = GetSettingPath();
            FileStream stream = new FileStream(filename, FileMode.Create, FileAccess.Write);
            XmlSerializer serializer = new XmlSerializer(typeof(LcdbData));
            serializer.Serialize(stream, Instance);
            stream.Close();
        }

        /// <summary>
        /// 設定ファイルのパスを取得する(実行ファイルと同じフォルダ)
        /// </summary>
        /// <returns></returns>
        private static string GetSettingPath()
        {
            // Adding the enum to a string uses the enum's name, so this is one fixed file name in
            // the executable's folder.
            string filepath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Environment.SpecialFolder.ApplicationData + ".config");
            return filepath;
        }
    }
}
