/*
 * Carries one message that GameCommu received to OnMessage subscribers: Type holds the lowercased
 * first '|' field of the WM_COPYDATA text, and Data holds the second field.
 */
using System;

namespace GameCommu
{
	/// <summary>
	/// DataEventArgs 的摘要说明。
	/// </summary>
	public class DataEventArgs : System.EventArgs
	{
        private string type;
        private string data;

        public string Type
        {
            get
            {
                return this.type;
            }
            set
            {
                this.type = value;
            }
        }

        public string Data
        {
            get
            {
                return this.data;
            }
            set
            {
                this.data = value;
            }
        }
        /// <summary>
        /// Both properties stay null until they are set.
        /// </summary>
        public DataEventArgs()
        {
        }
       
	}
}
