using System.IO;
using System.Linq;
using System.Windows.Forms;
using SimpleMobileTest;
using Xunit;

namespace CCPLibCE.Tests
{
	public class Form1Tests
	{
		[Fact]
		public void LoadListsTheCardInExampleTxt()
		{
			File.WriteAllText("example.txt", "%B5901234567890128^840DOE/JANE^2601101999?\n;5901234567890128=840260110188?\n");
			using (Form1 form = new Form1())
			{
				form.Show();
				string[] items = form.Controls.OfType<ListBox>().Single().Items.Cast<string>().ToArray();

				Assert.Equal("Extract data from BankCard compleate!", items[0]);
				Assert.Contains("Track1: B5901234567890128^840DOE/JANE^2601101999", items);
				Assert.Contains("  First Name: JANE", items);
				Assert.Contains("  Surname: DOE", items);
			}
		}
	}
}
