/*
 * Checks what each app start shows: the login screen when nothing is saved, each role's menu after
 * login, toasts for refused logins, and how a saved login and a logout affect the next start.
 * Tiles counts the LinearLayout children directly under the menu's content view, which tells the
 * two menus apart by size.
 */
using System.Linq;
using Android;
using Android.Views;
using Android.Widget;
using Teacher_Module.StudentModule;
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

        [Fact]
        public void ATeacherLogsInToTheTeacherMenu()
        {
            using var phone = new Phone().Login(Phone.Anita);
            phone.Screen<TeacherModule.Menu>();
            // The teacher menu is expected to have 12 tiles.
            Assert.Equal(12, Tiles());
        }

        [Fact]
        public void AStudentLogsInToTheStudentMenuWithTheSchoolPicture()
        {
            using var phone = new Phone().Login(Phone.Riya);
            phone.Screen<StuentMenu>();
            Assert.Equal(18, Tiles());
            phone.Tap(Resource.Id.StChangePass);
            // The expected Image text names the server path and a byte count, so the picture must
            // actually have been loaded.
            Assert.EndsWith("/images/school.png (70 bytes)", phone.View<ImageView>(Resource.Id.imgstpassicon).Image);
        }

        [Fact]
        public void AWrongPasswordShowsTheServersMessageAndStaysOnTheLoginScreen()
        {
            using var phone = new Phone().Login(Phone.Anita, "anita124");
            phone.Screen<MainActivity>();
            // The toast is the server's message, and the app stays on the login screen.
            Assert.Equal(new[] { "Invalid email or password." }, phone.Toasts());
        }

        /// <summary>
        /// A password of one space is expected to be refused like an empty one, with its own toast.
        /// </summary>
        [Theory]
        [InlineData("", "anita123", "Enter your username.")]
        [InlineData(Phone.Anita, " ", "Enter your password.")]
        public void AnEmptyFieldIsToastedAndNothingIsPosted(string email, string password, string toast)
        {
            using var phone = new Phone().Login(email, password);
            phone.Screen<MainActivity>();
            Assert.Equal(new[] { toast }, phone.Toasts());
        }

        [Fact]
        public void ASavedLoginGoesStraightToThatRolesMenuOnTheNextStart()
        {
            using var phone = new Phone().Login(Phone.Anita);
            // Restarting without logging out must open the teacher menu straight from the saved
            // login.
            phone.Restart();
            phone.Screen<TeacherModule.Menu>();
            phone.Tap(Resource.Id.logout);
            phone.Restart();
            // After a logout and a student login, the next restart must open the student menu, so
            // the saved role follows the latest login.
            phone.Login(Phone.Riya).Restart();
            phone.Screen<StuentMenu>();
        }

        [Theory]
        [InlineData(Phone.Anita, Resource.Id.logout)]
        [InlineData(Phone.Riya, Resource.Id.StLogout)]
        public void LogoutForgetsTheLoginAndClosesTheApp(string email, int logout)
        {
            using var phone = new Phone().Login(email);
            phone.Tap(logout);
            // Logout closes every screen, which leaves Host.Top null.
            Assert.Null(Host.Top);
            phone.Restart();
            phone.Screen<MainActivity>();
        }

        static int Tiles()
        {
            // Only direct children are counted, so layouts nested inside a tile are not counted as
            // tiles.
            var menu = (ViewGroup)Host.Top.ContentView;
            return Enumerable.Range(0, menu.ChildCount).Count(i => menu.GetChildAt(i) is LinearLayout);
        }
    }
}
