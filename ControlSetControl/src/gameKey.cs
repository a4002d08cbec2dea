namespace ControlSetControl
{
    /// <summary>
    /// Value type, so assignment copies it, and a default instance leaves all three strings null.
    /// </summary>
    public struct gameKey
    {
        /// <summary>
        /// 出现在界面上的名称
        /// </summary>
        public string keyName;
        /// <summary>
        /// 对应在Model中的变量名
        /// </summary>
        public string keyCode;
        /// <summary>
        /// 用来标识为第几个设置项
        /// </summary>
        public string number;
    }
}
