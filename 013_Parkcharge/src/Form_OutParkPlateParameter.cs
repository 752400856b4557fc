/*
 * Opens the entry ledger form for an exit, passing inParkId, plate and auth type through, with
 * true as the fourth base argument.
 */
namespace Park_charge
{
    /// <summary>
    /// 出场台账：与入场台账相同，货物名称与运输量记入huowuNameOut、yslNumOut
    /// </summary>
    public class Form_OutParkPlateParameter : Park_charge.handInOut.台账.Form_InParkPlateParameter
    {
        public Form_OutParkPlateParameter(long inParkId, string plateNumber, string authTypeStr)
            : base(inParkId, plateNumber, authTypeStr, true)
        {
        }
    }
}
