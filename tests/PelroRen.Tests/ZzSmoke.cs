using Xunit;
namespace PelroRen.Tests
{
    public class ZzSmoke
    {
        [Fact]
        public void LoadsAndCreatesDish()
        {
            BasicClass b = TestStore.Load();
            frmDish f = new frmDish();
            b.myFrmDish = f;
            f.Show();
            TestStore.Pump(() => false, 1500);
            Assert.True(b.dtDishCategory.Rows.Count > 0);
            f.Close();
        }
    }
}
