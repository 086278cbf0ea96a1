using Android.Widget;
using Xunit;

namespace Teacher_Module.Tests
{
    public class StartTests
    {
        [Fact]
        public void WithNoSavedLoginTheAppOpensTheLoginScreen()
        {
            using var phone = new Phone();
            phone.Screen<MainActivity>();
            Assert.NotNull(phone.View<EditText>(Resource.Id.editUsername));
            Assert.NotNull(phone.View<EditText>(Resource.Id.editPassword));
            Assert.NotNull(phone.View<Button>(Resource.Id.btnLogin));
        }
    }
}
