/*
 * Wraps a list of DocumentImageRequestImgVerifyunverity1 entries so that a whole batch travels as
 * one object.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Common.RequestModel.DocumentImageRequestVM
{
    public class DocumentImageRequestImgVerifyunverity
    {
        public List<DocumentImageRequestImgVerifyunverity1> DocumentImageRequestImgVerifyunverity1v { get; set; }
    }
}
