/*
 * Names the municipality's checklist form, which keeps every behaviour of frmInsertCheckListEng
 * and only fixes the list number, the false flag and the window title passed to its constructor.
 */
namespace SELDAREL
{
    /// <summary>The municipality's checklist of a request, filled or changed.</summary>
    public class frmInsertCheckListShahr : frmInsertCheckListEng
    {
        /// <summary>
        /// The checklist list number that is always passed to the base constructor.
        /// </summary>
        private const int MunicipalityList = 2;

        public frmInsertCheckListShahr(int RequestNo, string NosaziCode, int Step_Order, string IP_Address, string Host_Name, bool Can_Edit)
            : base(RequestNo, NosaziCode, Step_Order, IP_Address, Host_Name, Can_Edit, MunicipalityList, false, "تکميل و ويرايش فرم چک ليست شهرداري")
        {
        }
    }
}
