/*
 * Checks RegHelper's trial counter and key rule directly on the registry entry Session clears for
 * each test.
 */
using System;
using Xunit;

namespace MyYouTube.Tests
{
    public class RegHelperTests : IDisposable
    {
        readonly Session s = new Session();

        public void Dispose() { s.Dispose(); }

        [Fact]
        public void ANewInstallDownloadsUntilTheFreeDownloadsAreUsed()
        {
            // A fresh entry has no key, so the copy starts unregistered.
            Assert.NotEqual(0, RegHelper.initRun() % 13);
            Assert.Equal(0, RegHelper.checkAfterDownloaded(false, true) % 13);
            for (int i = 1; i < RegHelper.FREE_DOWNLOADS; i++)
            {
                Assert.Equal(0, RegHelper.checkAfterDownloaded(true, false) % 13);
            }
            // The tenth counted download brings the counter to 10, no longer below FREE_DOWNLOADS.
            Assert.NotEqual(0, RegHelper.checkAfterDownloaded(true, false) % 13);
            Assert.NotEqual(0, RegHelper.checkAfterDownloaded(false, true) % 13);
        }

        [Fact]
        public void AWrongKeyIsRefusedAndNotStored()
        {
            // The lowercase key fails the pattern and the uppercase one the weighted sum.
            foreach (string key in new[] { null, "abcd-efgh-ijkl-mnop", "ABCD-EFGH-IJKL-MNOP" })
            {
                Assert.NotEqual(0, RegHelper.register(key) % 13);
                Assert.NotEqual(0, RegHelper.checkAfterReg() % 13);
            }
        }
    }
}
