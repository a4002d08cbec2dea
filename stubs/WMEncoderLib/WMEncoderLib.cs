// Stand-in for the Windows Media Encoder library (a COM component that only Windows has), with
// just the members frmRecordMovie uses. It keeps what is set, follows Start/Pause/Stop in
// RunState and writes the output file named in File.LocalFileName; it encodes no picture.
using System;
using System.Collections.Generic;
using System.Xml;

namespace WMEncoderLib
{
    public enum WMENC_ENCODER_STATE
    {
        WMENC_ENCODER_STARTING = 1,
        WMENC_ENCODER_RUNNING = 2,
        WMENC_ENCODER_PAUSED = 3,
        WMENC_ENCODER_STOPPING = 4,
        WMENC_ENCODER_STOPPED = 5,
        WMENC_ENCODER_END_PREPROCESS = 6,
        WMENC_ENCODER_PAUSING = 7
    }

    public enum WMENC_SOURCE_TYPE { WMENC_AUDIO = 1, WMENC_VIDEO = 2 }

    public enum WMENC_MEDIA_FILTER { WMENC_FILTER_NONE = 0 }

    public interface IWMEncSourcePluginInfoManager { }

    public interface IWMEncProfile
    {
        string Name { get; }
        string Description { get; }
    }

    public interface IWMEncAudienceObj
    {
        bool Selected { get; }
        int get_AudioCodec(int index);
        int get_VideoCodec(int index);
        int get_VideoHeight(int index);
        int get_VideoWidth(int index);
    }

    public interface IWMEncProfile2 : IWMEncProfile
    {
        int AudienceCount { get; }
        IWMEncAudienceObj get_Audience(int index);
        void LoadFromIWMProfile(IWMEncProfile profile);
        void LoadFromFile(string fileName);
        int EnumAudioCodec(int index, out object name);
        int EnumVideoCodec(int index, out object name);
    }

    public interface IWMEncProfileCollection
    {
        int Count { get; }
        IWMEncProfile Item(int index);
    }

    public interface IWMEncSource
    {
        void SetInput(string input, string scheme, string initData);
    }

    public interface IWMEncAudioSource : IWMEncSource { }

    public interface IWMEncVideoSource2 : IWMEncSource
    {
        int Width { get; }
        int Height { get; }
        int CroppingLeftMargin { get; set; }
        int CroppingTopMargin { get; set; }
        int CroppingRightMargin { get; set; }
        int CroppingBottomMargin { get; set; }
    }

    public interface IWMEncSourceGroup
    {
        object Profile { get; set; }
        IWMEncSource AddSource(WMENC_SOURCE_TYPE type);
    }

    public interface IWMEncSourceGroup2 : IWMEncSourceGroup { }

    public interface IWMEncSourceGroupCollection
    {
        IWMEncSourceGroup Add(string name);
    }

    public interface IWMEncFile
    {
        string LocalFileName { get; set; }
    }

    public interface IWMEncDisplayInfo
    {
        string Author { get; set; }
        string Copyright { get; set; }
        string Description { get; set; }
        string Rating { get; set; }
        string Title { get; set; }
    }

    public interface IWMEncAttributes
    {
        void Add(string name, object value);
    }

    public interface IWMEncPushDistribution
    {
        bool AutoRemovePublishingPoint { get; set; }
        string ServerName { get; set; }
        string PublishingPoint { get; set; }
    }

    public interface WMEncoder
    {
        object ErrorState { get; }
        IWMEncProfileCollection ProfileCollection { get; }
        IWMEncSourceGroupCollection SourceGroupCollection { get; }
        IWMEncFile File { get; }
        IWMEncDisplayInfo DisplayInfo { get; }
        IWMEncAttributes Attributes { get; }
        object Broadcast { get; }
        WMENC_ENCODER_STATE RunState { get; }
        void PrepareToEncode(bool prepare);
        void Start();
        void Pause();
        void Stop();
    }

    public interface WMEncProfileManager
    {
        void WMEncProfileEdit(string profileName, WMENC_MEDIA_FILTER filter, int flags);
    }

    public class WMEncProfileManagerClass : WMEncProfileManager
    {
        public void WMEncProfileEdit(string profileName, WMENC_MEDIA_FILTER filter, int flags)
        {
            // In this stub, editing a profile only adds a profile of that name, with the name also
            // as its description, to the static list that every encoder's ProfileCollection reads.
            // In Windows Media Encoder, this call opens the profile editor.
            WMEncoderClass.Profiles.Add(new WMEncProfile2Class { Name = profileName, Description = profileName });
        }
    }

    public class WMEncProfile2Class : IWMEncProfile2
    {
        public string Name { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Profiles in this stub have no audiences and no codecs, so get_Audience, EnumAudioCodec
        /// and EnumVideoCodec throw for any index. A real Windows Media profile has at least one
        /// audience.
        /// </summary>
        public int AudienceCount { get { return 0; } }

        public IWMEncAudienceObj get_Audience(int index)
        {
            throw new ArgumentOutOfRangeException("index");
        }

        public void LoadFromIWMProfile(IWMEncProfile profile)
        {
            Name = profile.Name;
            Description = profile.Description;
        }

        /// <summary>
        /// Reads the name and description of a profile file (an XML "profile" element).
        /// </summary>
        public void LoadFromFile(string fileName)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(fileName);
            Name = doc.DocumentElement.GetAttribute("name");
            Description = doc.DocumentElement.GetAttribute("description");
        }

        public int EnumAudioCodec(int index, out object name)
        {
            throw new ArgumentOutOfRangeException("index");
        }

        public int EnumVideoCodec(int index, out object name)
        {
            throw new ArgumentOutOfRangeException("index");
        }
    }

    public class WMEncoderClass : WMEncoder, IWMEncProfileCollection, IWMEncSourceGroupCollection, IWMEncFile,
        IWMEncDisplayInfo, IWMEncAttributes, IWMEncPushDistribution
    {
        /// <summary>
        /// The encoder's named profiles.
        /// </summary>
        internal static readonly List<IWMEncProfile> Profiles = new List<IWMEncProfile>
        {
            new WMEncProfile2Class { Name = "屏幕视频/音频 - 高(CBR)", Description = "屏幕视频/音频 - 高(CBR)" },
            new WMEncProfile2Class { Name = "屏幕视频/音频 - 中(CBR)", Description = "屏幕视频/音频 - 中(CBR)" }
        };

        private readonly Dictionary<string, object> attributes = new Dictionary<string, object>();
        private readonly List<IWMEncSourceGroup> groups = new List<IWMEncSourceGroup>();

        /// <summary>
        /// ErrorState is fixed at 0 in this stub, unlike the real encoder, which reports its last
        /// error there.
        /// </summary>
        public object ErrorState { get { return 0; } }
        public IWMEncProfileCollection ProfileCollection { get { return this; } }
        public IWMEncSourceGroupCollection SourceGroupCollection { get { return this; } }
        public IWMEncFile File { get { return this; } }
        public IWMEncDisplayInfo DisplayInfo { get { return this; } }
        public IWMEncAttributes Attributes { get { return this; } }
        public object Broadcast { get { return this; } }
        public WMENC_ENCODER_STATE RunState { get; private set; } = WMENC_ENCODER_STATE.WMENC_ENCODER_STOPPED;

        public int Count { get { return Profiles.Count; } }
        public IWMEncProfile Item(int index) { return Profiles[index]; }

        public IWMEncSourceGroup Add(string name)
        {
            SourceGroup group = new SourceGroup();
            groups.Add(group);
            return group;
        }

        public string LocalFileName { get; set; }
        public string Author { get; set; }
        public string Copyright { get; set; }
        public string Description { get; set; }
        public string Rating { get; set; }
        public string Title { get; set; }
        public void Add(string name, object value) { attributes[name] = value; }
        public bool AutoRemovePublishingPoint { get; set; }
        public string ServerName { get; set; }
        public string PublishingPoint { get; set; }

        public void PrepareToEncode(bool prepare)
        {
            if (prepare && groups.Count == 0)
            {
                throw new InvalidOperationException("No source group.");
            }
        }

        /// <summary>
        /// Starts, or goes on after a pause: the output file is created when it is not there yet.
        /// </summary>
        public void Start()
        {
            if (!string.IsNullOrEmpty(LocalFileName) && !System.IO.File.Exists(LocalFileName))
            {
                System.IO.File.WriteAllBytes(LocalFileName, new byte[0]);
            }
            // This stub moves to running at once and in step with the call. The real encoder
            // starts asynchronously and passes through WMENC_ENCODER_STARTING first.
            RunState = WMENC_ENCODER_STATE.WMENC_ENCODER_RUNNING;
        }

        public void Pause()
        {
            RunState = WMENC_ENCODER_STATE.WMENC_ENCODER_PAUSED;
        }

        public void Stop()
        {
            // Stop here only changes the state, so the output file stays the empty one that Start
            // created. The real encoder passes through stopping and closes the encoded file.
            RunState = WMENC_ENCODER_STATE.WMENC_ENCODER_STOPPED;
        }

        private class SourceGroup : IWMEncSourceGroup2
        {
            public object Profile { get; set; }

            public IWMEncSource AddSource(WMENC_SOURCE_TYPE type)
            {
                if (type == WMENC_SOURCE_TYPE.WMENC_VIDEO)
                {
                    return new VideoSource();
                }
                return new AudioSource();
            }
        }

        private class AudioSource : IWMEncAudioSource
        {
            public string Input;
            public void SetInput(string input, string scheme, string initData) { Input = input; }
        }

        private class VideoSource : AudioSource, IWMEncVideoSource2
        {
            public int Width { get { return System.Windows.Forms.SystemInformation.PrimaryMonitorSize.Width; } }
            public int Height { get { return System.Windows.Forms.SystemInformation.PrimaryMonitorSize.Height; } }
            public int CroppingLeftMargin { get; set; }
            public int CroppingTopMargin { get; set; }
            public int CroppingRightMargin { get; set; }
            public int CroppingBottomMargin { get; set; }
        }
    }
}
