/*
 * Lists seven payment kinds for orders. With no explicit values they are numbered 0 to 6, so 回票 is
 * 0 and 其他 is 6.
 */
using System;
using System.Runtime.Serialization;

namespace MELNEMEX.OrderWater.Contract
{
    [Flags]
    [DataContract]
    public enum PaymentType
    {
        [EnumMember]
        回票,
        [EnumMember]
        现金,
        [EnumMember]
        欠票,
        [EnumMember]
        签单,
        [EnumMember]
        预收款,
        [EnumMember]
        月结,
        [EnumMember]
        其他
    }
}
