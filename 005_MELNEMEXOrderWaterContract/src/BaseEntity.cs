/*
 * Empty data contract base class shared by the entity records.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace MELNEMEX.OrderWater.Contract
{
    [DataContract]
    public class BaseEntity
    {
    }
}
