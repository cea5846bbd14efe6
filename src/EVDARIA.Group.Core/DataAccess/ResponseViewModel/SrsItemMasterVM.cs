/*
 * Declares the SrsItemMaster result shapes with an inverted naming rule: classes ending in List
 * are single rows, and the classes without that suffix are envelopes holding an ErrorModelcs and
 * lists of those rows. SrsItemMasterPageLoad also carries O_ITEM_CD as a double, which reads 0
 * when never set. SrsItemMasterOnItemGrpCode holds two independent lists of different row types.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.SrsItemMasterVM
{
    public class SrsItemMasterPageLoadList
    {
        public string ITEM_GRPCD { get; set; }
        public string ITEM_GRPNM { get; set; }
    }

    public class SrsItemMasterPageLoad
    {
        public ErrorModelcs Error { get; set; }
        public double O_ITEM_CD { get; set; }
        public List<SrsItemMasterPageLoadList> srsItemMasterPageLoadLists { get; set; }
    }

    public class SrsItemMasterOnItemGrpCodeList
    {
        public string ITEM_GRPCD { get; set; }
        public string ITEM_CD { get; set; }
        public string ITEM_DESC { get; set; }
    }

    public class SrsItemMasterOnItemCodeList
    {
        public string ITEM_CD { get; set; }
        public string ITEM_DESC { get; set; }
    }

    public class SrsItemMasterOnItemGrpCode
    {
        public ErrorModelcs Error { get; set; }
        public List<SrsItemMasterOnItemGrpCodeList> srsItemMasterOnItemGrpCodeLists { get; set; }
        public List<SrsItemMasterOnItemCodeList> srsItemMasterOnItemCodeLists { get; set; }
    }

    /// <summary>
    /// Shares the ITEM_CD/ITEM_DESC shape with SrsItemMasterOnItemCodeList but is a separate type.
    /// </summary>
    public class SrsItemMasterUpdShowDataList
    {
        public string ITEM_CD { get; set; }
        public string ITEM_DESC { get; set; }
    }

    public class SrsItemMasterUpdShowData
    {
        public ErrorModelcs Error { get; set; }
        public List<SrsItemMasterUpdShowDataList> srsItemMasterUpdShowDataLists { get; set; }
    }

    /// <summary>
    /// SrsItemMasterUpdExportDataList and SrsItemMasterGroupCodeShowList both hold ITEM_GRPCD and
    /// ITEM_CD but are distinct types, so a row of one cannot be added to the other's list.
    /// </summary>
    public class SrsItemMasterUpdExportDataList
    {
        public string ITEM_GRPCD { get; set; }
        public string ITEM_CD { get; set; }
    }

    public class SrsItemMasterUpdExportData
    {
        public ErrorModelcs Error { get; set; }
        public List<SrsItemMasterUpdExportDataList> srsItemMasterUpdExportDataLists { get; set; }
    }

    public class SrsItemMasterGroupCodeShowList
    {
        public string ITEM_GRPCD { get; set; }
        public string ITEM_CD { get; set; }
    }

    public class SrsItemMasterGroupCodeShow
    {
        public ErrorModelcs Error { get; set; }
        public List<SrsItemMasterGroupCodeShowList> srsItemMasterGroupCodeShowLists { get; set; }
    }
}
