/*
 * Describes one row with string codes, dates and flags and with double measures, each double
 * defaulting to zero.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class MilkRunItemMasterSaveData
    {
        public string ItemGroupCode { get; set; }
        public string ItemCode { get; set; }
        public string Description { get; set; }
        public string Pkg { get; set; }
        public string WeightUom { get; set; }
        public string VolumeUom { get; set; }
        public string Batchno { get; set; }
        /// <summary>
        /// BatchDate, EffectFrom and EffectTo are strings, so nothing here checks that EffectFrom
        /// comes before EffectTo.
        /// </summary>
        public string BatchDate { get; set; }
        public string EffectFrom { get; set; }
        public string EffectTo { get; set; }
        public double NetWeight { get; set; }
        public double GrWeight { get; set; }
        public double Length { get; set; }
        public double Width { get; set; }
        public double high { get; set; }
        public string PackCode { get; set; }
        /// <summary>
        /// CMT is set on its own and is not computed from Length, Width and high in this type.
        /// </summary>
        public double CMT { get; set; }
        public string SkuModel { get; set; }
        public string SkuDockCode { get; set; }
        public double ItemValue { get; set; }
        public string Isvalid { get; set; }
        /// <summary>
        /// Stackable is a double, while Isvalid and Flag are strings.
        /// </summary>
        public double Stackable { get; set; }
        public string Flag { get; set; }
    }
}
