/*
 * Serializable class holding one settable protocol string, null until assigned.
 */
using System;
namespace Protocol.Base{
	[Serializable]
	public class CommonProtocol{
		public string Protocol{ get;set; }
	}
}
