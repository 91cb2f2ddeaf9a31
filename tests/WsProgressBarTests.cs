using System.Windows.Forms;
using WorkSpace;
using Xunit;

// Windows Forms on Mono wants one thread at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class WsProgressBarTests
{
	[Fact]
	public void CreateUpdateDelete()
	{
		StatusBar sb = new StatusBar();
		WsProgressBar bar = WsProgressBar.Instance;
		bar.setStatusBar(sb);
		int indx = bar.Create("Loading");
		Assert.Equal("Loading...1%", sb.Panels[indx].Text);
		Assert.Equal(10, bar.Update(indx, 10));
		Assert.Equal("Loading...10%", sb.Panels[indx].Text);
		Assert.True(bar.Delete(indx));
		Assert.Empty(sb.Panels);
		Assert.False(bar.Delete(indx));

		// beside a panel the bar had already, and after an earlier bar is deleted
		sb.Panels.Add("Ready");
		int a = bar.Create("A"), b = bar.Create("B");
		Assert.True(bar.Delete(a));
		Assert.Equal(5, bar.Update(b, 5));
		Assert.Equal("B...5%", sb.Panels[1].Text);
		int c = bar.Create("C");
		Assert.Equal(3, bar.Update(c, 3));
		Assert.Equal("C...3%", sb.Panels[2].Text);
		Assert.True(bar.Delete(b));
		Assert.True(bar.Delete(c));
		Assert.Equal("Ready", ((StatusBarPanel)Assert.Single(sb.Panels)).Text);
	}
}
