using System.Windows.Forms;
using Xunit;

namespace ConsentUI.Tests
{
    /// <summary>The consent jobs, run from the program's start against the stand-in server.</summary>
    public class ConsentJobTests
    {
        [Fact]
        public void StartShowsUserAndPatientOfTheCall()
        {
            using (var program = new ConsentProgram(ConsentProgram.SampleCall()))
            {
                Assert.Equal("ConsentAgentForm", program.Form.Name);
                Assert.Equal("홍길동", ConsentProgram.Find<Label>(program.Main, "labelPtntNm").Text);
                Assert.Equal("00012345", ConsentProgram.Find<Label>(program.Main, "labelPtntNo").Text);
                Assert.Equal("김외과", ConsentProgram.Find<Label>(program.Main, "labelUserNm").Text);
            }
        }
    }
}
