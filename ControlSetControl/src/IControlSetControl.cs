/*
 * Defines a contract for showing a view chosen by integer index.
 */
namespace ControlSetControl
{
    /// <summary>
    /// With no access modifier, it is visible only within this assembly.
    /// </summary>
    interface IControlSetControl
    {
        /// <summary>
        /// View关键字Index
        /// </summary>
        void SetShow(int index);
    }
}
