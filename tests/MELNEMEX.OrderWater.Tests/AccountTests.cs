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

        [Fact]
        public void Admin_Login_ModifyAndResetPassword_WrongPasswordRefused()
        {
            Admin admins = BLLFactory<Admin>.Instance;
            string name = "op" + Data.NewId().Substring(0, 8);
            admins.Insert(new AdminInfo { ID = Data.NewId(), LoginName = name, Password = EncodeHelper.DesEncrypt("pw") });

            Assert.Equal(name, admins.VeryfyLogin(name, "pw").LoginName);
            Assert.Null(admins.VeryfyLogin(name, "wrong"));
            Assert.False(admins.ModifyPassword(name, "wrong", "x"));
            Assert.True(admins.ModifyPassword(name, "pw", "pw2"));
            Assert.Null(admins.VeryfyLogin(name, "pw"));
            Assert.NotNull(admins.VeryfyLogin(name, "pw2"));
            Assert.True(admins.ResetPassword(name));
            Assert.NotNull(admins.VeryfyLogin(name, ""));
        }

        [Fact]
        public void TestConnection_ToAServerThatIsNotThere_IsFalse()
        {
            Assert.False(DBHelper.TestConnection("Data Source=localhost,1;Initial Catalog=orderwater;User ID=sa;Password=sa;Connect Timeout=3"));
        }

        [Fact]
        public void SeededOperator_LogsIntoTheSeededShop()
        {
            AdminInfo admin = BLLFactory<Admin>.Instance.VeryfyLogin("admin", "admin");

            Assert.NotNull(admin);
            Assert.NotNull(BLLFactory<Shop>.Instance.VeryfyLogin(admin.Shop_ID, ""));
        }
    }
}
