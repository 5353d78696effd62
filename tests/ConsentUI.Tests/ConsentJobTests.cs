/*
 * Runs the consent program from its start in two ways. Shown with the sample call, the header
 * labels must carry the call's patient and user. Hidden with the call's FORMCD replaced by F9999,
 * loading must fail, show its message and end the message loop with exit code 1.
 */
using System;
using System.Collections.Generic;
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

        [Fact]
        public void StartThatFailsWhileLoadingEndsAfterTheMessageWithAFailure()
        {
            var call = ConsentProgram.SampleCall();
            ((Dictionary<string, object>)call["EXEC_OPT"])["FORMCD"] = "F9999";
            // With show: false the constructor neither shows nor pumps the form, so loading
            // happens only inside RunToEnd's Application.Run.
            using (var program = new ConsentProgram(call, show: false))
            {
                try
                {
                    // RunToEnd returns false only when its 20-second watchdog had to stop the
                    // loop. True means the program closed itself after the dialog timer answered
                    // the failure message.
                    Assert.True(program.RunToEnd(20000));
                    Assert.Contains(program.Messages, m => m.Contains("지정된 동의서를 찾을 수 없습니다."));
                    Assert.Equal(1, Environment.ExitCode);
                }
                finally
                {
                    // Environment.ExitCode is process-wide, so it is reset whatever the asserts
                    // did; otherwise the failure code would outlast this test.
                    Environment.ExitCode = 0;
                }
            }
        }
    }
}
