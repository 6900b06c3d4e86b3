using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace XPing
{
    /// <summary>
    /// 窗体数据
    /// </summary>
    class PanelData
    {
        #region -------字段-------

        /// <summary>
        /// The skin name is read from this file in the executable's directory.
        /// </summary>
        private const string CONFIGNAME = "NSecMgr.exe.Config";
        private const string SKINNAME = "SkinName";

        private static PanelData instance;
        private string skinName = string.Empty;

        #endregion

        #region -------构造-------

        /// <summary>
        /// Keeps the value of the appSettings entry whose key is SkinName. A later match overwrites
        /// an earlier one. A comment or an entry without a key is skipped. Any other failure, such as a
        /// missing file or node, is swallowed and leaves skinName empty.
        /// </summary>
        private PanelData()
        {
            //读取默认皮肤
            string path = string.Format(@"{0}\{1}", Path.GetDirectoryName(Application.ExecutablePath), CONFIGNAME);
            XmlDocument xmlDoc = new XmlDocument();
            try
            {
                xmlDoc.Load(path);
                XmlNodeList xnl = xmlDoc.SelectSingleNode("configuration").ChildNodes;
                foreach (XmlNode node in xnl)
                {
                    if (node.Name.Equals("appSettings"))
                    {
                        foreach (XmlNode childNode in node)
                        {
                            if (SKINNAME.Equals(childNode.Attributes?["key"]?.Value))
                            {
                                skinName = childNode.Attributes["value"].Value;
                            }
                        }
                    }
                }
            }
            catch { }
        }

        #endregion

        #region -------方法-------

        /// <summary>
        /// Created on first call, so the config file is read only once.
        /// </summary>
        public static PanelData GetInstance() 
        {
            if (instance == null)
            {
                instance = new PanelData();
            }
            return instance;            
        }

        public string GetSkinName()
        {
            return skinName;
        }

        #endregion
    }
}
