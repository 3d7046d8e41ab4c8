using System.Collections.Generic;
using System.Linq;
using MultiF63xxController;
using Xunit;

namespace MultiF63xx.Tests
{
    [Collection(FormHarness.CollectionName)]
    public class MainFormTests
    {
        [Fact]
        public void StartWithoutLicenceIsRefused()
        {
            List<string> messages;
            MainForm form = FormHarness.OpenMainForm(out messages);
            Assert.False(form.IsLicensed);
            Assert.Contains(messages, m => m.Contains("valid license"));
            FormHarness.WithModals(() => form.Close());
        }
    }
}
