/*
 * Holds item records, a count-plus-list wrapper around them, and a parameter shape of five untyped
 * fields. None of these types has methods or shared state, so their fields get values only by
 * assignment or by a serializer that fills public fields by name.
 */
using EMD_Staffs;
using Newtonsoft.Json;
using PluginInterface;
using System.Collections.Generic;

namespace EMD_Staffs
{
    public class EMD_List_item
    {
        /// <summary>
        /// id and status are int and start at 0 when unset. Most other fields are object and keep
        /// whatever value is assigned, so readers must check the runtime type before converting.
        /// </summary>
        public int id;
        public string tbltNameMon;
        public string tbltNameInter;
        public string tbltNameSales;
        public object tbltType;
        public object tbltSizeUnit;
        public string tbltSizeMixture;
        public string tbltManufacture;
        public object tbltCountryId;
        public string tbltBarCode;
        public string tbltLifeDate;
        public object tbltIsDiscount;
        public int status;
        public object tbltDiscountPerc;
        public string tbltPackingCnt;
        public object tbltMaxPrice;
        public object tbltDiscountAmt;
        public string tbltTypeName;
        public object tbltGroup;
        public string tbltDiagnosis;
        public string tbltMaxDay;
        public string description;
        public string groupCode;
        public object costValue;
        public object tbltBCode;
        public object tbltSCode;
        public object tbltCode;
        public object tbltUnitDisAmt;
        public object tbltUpdatedDesc;
        public object tbltUpdatedDate;
        public string tbltRegCode;
        public object PACK_GROUP;
        public object tbltUnitPrice;
        public object isBc;
    }

    public class EMD_List_items
    {
        public int total;
        /// <summary>
        /// data stays null until assigned, so iterating an unfilled instance without a check
        /// throws.
        /// </summary>
        public List<EMD_List_item> data;
    }

    public class EMD_List_Param
    {
        public object field;
        public object value;
        public object type;
        public object order;
        public object dir;
    }
}
