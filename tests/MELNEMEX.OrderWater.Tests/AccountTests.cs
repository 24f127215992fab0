using MELNEMEX.OrderWater.Business;
using MELNEMEX.OrderWater.Commons;
using MELNEMEX.OrderWater.Contract;
using Xunit;

namespace MELNEMEX.OrderWater.Tests
{
    public class AccountTests
    {
        [Fact]
        public void Shop_Login_ModifyAndResetPassword()
        {
            Shop shops = BLLFactory<Shop>.Instance;
            ShopInfo shop = new ShopInfo { ID = Data.NewId(), ShopName = "分店", Password = EncodeHelper.DesEncrypt("old") };
            shops.Insert(shop);

            Assert.NotNull(shops.VeryfyLogin(shop.ID, "old"));
            Assert.True(shops.ModifyPassword(shop.ID, "old", "new"));
            Assert.Null(shops.VeryfyLogin(shop.ID, "old"));
            Assert.NotNull(shops.VeryfyLogin(shop.ID, "new"));
            Assert.True(shops.ResetPassword(shop.ID));
            Assert.NotNull(shops.VeryfyLogin(shop.ID, ""));
        }

        [Fact]
        public void Shop_WrongPasswordOrUnknownShop_IsRefused()
        {
            Shop shops = BLLFactory<Shop>.Instance;
            ShopInfo shop = new ShopInfo { ID = Data.NewId(), Password = EncodeHelper.DesEncrypt("right") };
            shops.Insert(shop);

            Assert.Null(shops.VeryfyLogin(shop.ID, "wrong"));
            Assert.False(shops.ModifyPassword(shop.ID, "wrong", "new"));
            Assert.NotNull(shops.VeryfyLogin(shop.ID, "right"));
            Assert.False(shops.ResetPassword(Data.NewId()));
        }
    }
}
