/*
 * UserSettings keeps the client's login choices and preferences as one lazily loaded instance,
 * stored in a file under the application's per-user data folder. ClientUserHallInfo adds a display
 * name and image index to hall info and can copy itself. FilePath must be set before Instance,
 * Delete, Deserialize or Serialize is used, because each builds its path as UserAppDataPath plus a
 * backslash plus FilePath. Reading Instance loads from that file, Initialize swaps in blank
 * settings, and Serialize writes an object back.
 */
using EntitySet.Common;
using System;
using System.Collections.Generic;
using Communication.Common;
using System.IO;
using System.Windows.Forms;

namespace EntitySet.Client
{
    [Serializable]
    public class UserSettings:UserInfo
    {
        /// <summary>
        /// Shared instance; null until Instance is first read or Initialize runs.
        /// </summary>
        private static UserSettings m_instance;

        /// <summary>
        /// Private, so code outside the class cannot create instances with new and must use
        /// Initialize.
        /// </summary>
        private UserSettings()
        {
        }
        private List<UserHallInfo> userHallList = new List<UserHallInfo>();
        public static UserSettings Instance
        {
            get
            {
                // If Deserialize returns null, m_instance stays null, so the next read of Instance
                // tries the file again.
                if (m_instance == null)
                {
                    m_instance = UserSettings.Deserialize();
                }
                return m_instance;
            }
        }

        /// <summary>
        /// Discards the loaded settings in memory only; the file is unchanged until Serialize is
        /// called.
        /// </summary>
        public static void Initialize()
        {
            m_instance = new UserSettings();
        }
        public String LoginUserId
        {
            get;
            set;
        }

        public String Password
        {
            get;
            set;
        }

        public String SeverChoice
        {
            get;
            set;
        }

        public String NetType
        {
            get;
            set;
        }

        public String Grade
        {
            get;
            set;
        }

        public String SeverIP
        {
            get;
            set;
        }

        public bool RememberPassword
        {
            get;
            set;
        }

        public bool AutoLogin
        {
            get;
            set;
        }

        public int GameID
        {
            get;
            set;
        }

        public static string FilePath
        {
            private get;
            set;
        }

        public String OSMainVersion
        {
            get;
            set;
        }

        public String OSBits
        {
            get;
            set;
        }

        public List<UserHallInfo> UserHallList
        {
            get { return userHallList; }
            set { userHallList = value; }
        }

        /// <summary>
        /// 删除配置文件
        /// </summary>
        public static void Delete()
        {
            try
            {
                
                // Errors are swallowed, so a failed delete gives no sign, and m_instance is left
                // as it was.
                File.Delete(Application.UserAppDataPath + "\\" + UserSettings.FilePath);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 反序列化对象
        /// </summary>
        public static UserSettings Deserialize()
        {
            // The cast fails with an exception if the file holds some other type; a missing or
            // unreadable file gives null.
            return (UserSettings)SerializationHelper.Deserialize(Application.UserAppDataPath + "\\" + UserSettings.FilePath);
        }

        /// <summary>
        /// 序列化对象
        /// </summary>
        public void Serialize()
        {
            // Writes this object, which need not be the one held by Instance.
            SerializationHelper.Serialize(this, Application.UserAppDataPath + "\\" + UserSettings.FilePath);
        }
    }

    public class ClientUserHallInfo : UserHallInfo
    {
        public String UserName
        {
            get;
            set;
        }

        public int ImageIndex
        {
            get;
            set;
        }

        /// <summary>
        /// Copies field by field, so any UserHallInfo member not listed here keeps its default in
        /// the copy.
        /// </summary>
        public ClientUserHallInfo Clone()
        {
            ClientUserHallInfo copy = new ClientUserHallInfo();
            copy.UserId = this.UserId;
            copy.UserName = this.UserName;
            copy.ImageIndex = this.ImageIndex;
            copy.HallId = this.HallId;
            copy.DeskId = this.DeskId;
            copy.DeskPosition = this.DeskPosition;
            copy.IsPrepareOK = this.IsPrepareOK;
            copy.Score = this.Score;
            copy.GameStatu = this.GameStatu;
            
            return copy;


        }

    }
}
