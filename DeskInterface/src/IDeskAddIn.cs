using System.Drawing;
using EntitySet.Client;
using EntitySet.Common;

namespace Desk.Interface
{
    /// <summary>
    /// A hall's desk as DeskContainer uses it; the hall's desk DLL exports a class that implements it.
    /// </summary>
    public interface IDeskAddIn
    {
        Point Location { get; set; }

        string Name { get; set; }

        void AddDeskUser(ClientUserHallInfo user);

        void RemoveDeskUser(ClientUserHallInfo removeUser);

        void UpdateDeskUserPrepareStatus(int deskPosition, bool isPrepareOK);

        void ResetDeskStatus();

        void UpdateGameStatu(EnumGameStatu statu);

        void UpdateDeskHostID(int deskId, string hostid);
    }
}
