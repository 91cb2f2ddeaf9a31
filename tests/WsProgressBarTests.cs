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
	}
}
