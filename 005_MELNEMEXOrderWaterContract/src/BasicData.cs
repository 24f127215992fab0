/*
 * Bundles three data sets, customer, product and system, into one contract so a single call can
 * move them together. The references start null, and none of them is created here.
 */
using System.ServiceModel;
using System.Runtime.Serialization;


namespace MELNEMEX.OrderWater.Contract
{
  [DataContract]
	public class BasicData
	{
      /// <summary>
      /// All three members are serialized, so an unset one travels as null.
      /// </summary>
      private CustomerBasicData m_CustomerBasicData;
      private ProductData m_ProductData;
      private SystemData m_SystemData;

      [DataMember]
        public CustomerBasicData CustomerBasicData
      {
          get { return m_CustomerBasicData; }
          set { m_CustomerBasicData = value; }
      }
     
     [DataMember]
        public ProductData ProductData
      {
          get { return m_ProductData; }
          set { m_ProductData = value; }
      }

      [DataMember]
      public SystemData SystemData
      {
          get { return m_SystemData; }
          set { m_SystemData = value; }
      }

	}
}
