using Xunit;

namespace CyreNia.Tests
{
    public class StartTests
    {
        [Fact]
        public void TheIntroOpensInArabicRightToLeftWithItsTranslatedTexts()
        {
            using (var app = new AppSession())
            {
                var screen = app.Device.Screen();
                Assert.StartsWith("== IntroActivity", screen);
                Assert.Contains("viewPager [ViewPager]: page 1 of 2", screen);
                Assert.Contains("skipTextView [Button]: المتابعة كزائر", screen);
            }
        }
    }
}
