namespace SELDAREL
{
    /// <summary>The engineering office's saved answers of a request, opened for change.</summary>
    public class frmViewCheckListEng : frmInsertCheckListEng
    {
        public frmViewCheckListEng(int RequestNo, string NosaziCode, int Step_Order, string IP_Address, string Host_Name, bool Can_Edit)
            : base(RequestNo, NosaziCode, Step_Order, IP_Address, Host_Name, Can_Edit, EngineeringList, true, "ويرايش فرم چک ليست دفتر مهندسي")
        {
        }
    }
}
