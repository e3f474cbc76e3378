/*
 * Holds application settings in one static instance and stores them as XML in the user's
 * application data folder. Instance is created lazily and can be replaced. LoadFromBinaryFile
 * marks the settings active and either adds built-in defaults when no file exists, or deserializes
 * the file into Instance, refills empty lists with a second default set, and saves the result
 * back. SaveToBinaryFile writes Instance with XmlSerializer in spite of its name. Both methods get
 * the file location from GetSettingPath, which creates the folder if needed.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace ModelAnalysis.Util
{
    /// <summary>
    /// 設定ファイル関連.
    /// </summary>
    [System.Serializable]
    public class Settings
    {
        //プロパティ.
        public List<string> ColsList
        {
            get { return colsList_; }
            set { colsList_ = value; }
        }
        public List<string> WordsList
        {
            get { return wordsList_; }
            set { wordsList_ = value; }
        }
        
        //プロパティ
        public string Lud
        {
            get { return lud_; }
            set { lud_ = value; }
        }
        public string Exd
        {
            get { return exd_; }
            set { exd_ = value; }
        }
        public bool isActive
        {
            get { return isActive_; }
            set { isActive_ = value; }
        }

        //フィールド (正常系の時は一度読み込んだ後は、
        //変更しない限りファイルから読み込まない)
        //そのためstaticにしている。
        [System.NonSerialized]
        static private Settings _instance;

        private List<string> colsList_ = new List<string>();
        private List<string> wordsList_ = new List<string>();
        private string lud_;
        private string exd_;
        private bool isActive_ = false; 

        //コンストラクタ.
        public Settings()
        {
        }

        /// <summary>
        /// インスタンス取得
        /// </summary>
        [XmlIgnore]
        public static Settings Instance
        {
            get
            {
                // The first access creates empty settings with isActive false. Later accesses
                // return the same object until the setter replaces it.
                if (_instance == null) _instance = new Settings();
                return _instance;
            }
            set { _instance = value; }
        }

        /// <summary>
        /// ファイルに保存する
        /// </summary>
        public static void SaveToBinaryFile()
        {
            string settingPath = GetSettingPath();

            // FileMode.Create truncates an existing file or creates a new one.
            FileStream fs = new FileStream(settingPath,
                FileMode.Create,
                FileAccess.Write);

            XmlSerializer xs = new XmlSerializer(typeof(Settings));

            // XmlSerializer writes the public read/write properties, isActive included. Instance
            // is skipped because it is static and marked XmlIgnore.
            xs.Serialize(fs, Instance);

            fs.Close();
        }

        /// <summary>
        /// ファイルから読み込みを行う
        /// </summary>
        public static void LoadFromBinaryFile()
        {
            string settingPath = GetSettingPath();

            // This sets the flag on the current instance. When a file is read and Instance is
            // replaced at the line that assigns obj, isActive then takes the value stored in the
            // file.
            Instance.isActive = true;

            // With no file, these defaults are appended to the current lists and nothing is saved,
            // so the file is not created on this path.
            if (false == File.Exists(settingPath))
            {
                //CSVの見出し
                Instance.ColsList.Add("故障モード");
                Instance.ColsList.Add("影響度");
                Instance.ColsList.Add("発生頻度");
                Instance.ColsList.Add("検出可能性");
                Instance.ColsList.Add("優先順位");
                
                //ガイドワード
                Instance.WordsList.Add("No");
                Instance.WordsList.Add("Commissin");
                Instance.WordsList.Add("More");
                Instance.WordsList.Add("Less");
                Instance.WordsList.Add("Early");
                Instance.WordsList.Add("Late");
                Instance.WordsList.Add("Other Than");
            }
            else
            {
                FileStream fs = new FileStream(settingPath,
                                FileMode.Open,
                                FileAccess.Read);

                XmlSerializer xs = new XmlSerializer(typeof(Settings));

                object obj = null;
                // XmlSerializer throws InvalidOperationException for content it cannot parse. obj
                // then stays null, and the current Instance is kept.
                try
                {
                    obj = xs.Deserialize(fs);
                }
                catch (System.InvalidOperationException)
                {
                    //読み込めない形式の場合は既定値で作り直す.
                    obj = null;
                }

                fs.Close();

                if (obj != null)
                {
                    Instance = (Settings)obj;
                }

                //一部改変したので、後方互換性のために追加で行う.
                if ((Instance.ColsList == null) || (Instance.ColsList.Count == 0))
                {
                    Instance.ColsList.Add("原因");
                    Instance.ColsList.Add("影響");
                    Instance.ColsList.Add("リスク指数");
                    Instance.ColsList.Add("対策");
                }
                if ((Instance.WordsList == null) || (Instance.WordsList.Count == 0))
                {
                    Instance.WordsList.Add("Omission");
                    Instance.WordsList.Add("Commissin");
                    Instance.WordsList.Add("Early");
                    Instance.WordsList.Add("Late");
                    Instance.WordsList.Add("Value");
                }

                // Saving writes back the deserialized values together with any defaults just
                // added.
                SaveToBinaryFile();
            }
        }

        /// <summary>
        /// 設定フォルダ食得
        /// </summary>
        /// <returns></returns>
        private static string GetSettingPath()
        {
            //設定フォルダ
            string C_PATH = System.IO.Path.Combine(
                    System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData),
                    Application.CompanyName + @"\ModelAnalysis");

            // Creates the folder under ApplicationData\<CompanyName>\ModelAnalysis so that the
            // file stream in SaveToBinaryFile can be opened.
            if (!Directory.Exists(C_PATH))
            {
                Directory.CreateDirectory(C_PATH);
            }

            // Builds the full path of ModelAnalysis.config in that folder. Application.CompanyName
            // comes from the assembly's company attribute.
            string settingPath = System.IO.Path.Combine(
                    System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData),
                    Application.CompanyName + @"\ModelAnalysis\ModelAnalysis.config");

            return settingPath;
        }
    }
}
