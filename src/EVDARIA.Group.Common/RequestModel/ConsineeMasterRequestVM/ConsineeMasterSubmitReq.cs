/*
 * Gathers one consignee submit as flat properties: name, address, location and login strings, with
 * cneeCode, cneePIN and cneeContactNo held as doubles that read 0 when unset.
 */
namespace EVDARIA.Group.Common.RequestModel.ConsineeMasterRequestVM
{
    public class ConsineeMasterSubmitReq
    {
        public string rblType { get; set; }
        public string Branch { get; set; }
        public double cneeCode { get; set; }
        public string cneeName { get; set; }
        public string cneeAddress { get; set; }
        public string cneeCity { get; set; }
        public string cneeState { get; set; }
        /// <summary>
        /// As a double, a PIN loses a leading zero, so 012345 is stored as 12345, while a 10-digit
        /// number like 9876543210 is held exactly.
        /// </summary>
        public double cneePIN { get; set; }
        public double cneeContactNo { get; set; }
        public string cneeRegisNo { get; set; }
        public string cneefromLat { get; set; }
        public string cneeToLong { get; set; }
        public string cneeFromlong { get; set; }
        public string cneeToLat { get; set; }
        public string loginUser { get; set; }
        public string loginBranch { get; set; }
        public string GSTIN { get; set; }
    }
}
