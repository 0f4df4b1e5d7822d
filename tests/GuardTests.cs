/*
 * Checks the wrapper's guard against use before a control is attached. Each public member must
 * throw InvalidActiveXStateException, and the exception's text must name the kind of access and
 * the member. The nested Host subclass exposes the protected AttachInterfaces and DetachSink so
 * the tests can call them directly.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AxMCIACTIVEXCONTROLLib;
using Xunit;

public class GuardTests {
    class Host : AxMCIActiveXcontrol {
        public void Attach() { AttachInterfaces(); }
        public void Detach() { DetachSink(); }
    }

    public static IEnumerable<object[]> Calls() {
        yield return Call("PropertyGet:file", c => c.file.ToString());
        yield return Call("PropertySet:file", c => c.file = "song.wav");
        yield return Call("PropertyGet:Loop", c => c.Loop.ToString());
        yield return Call("PropertySet:Loop", c => c.Loop = true);
        yield return Call("Invoke:Play", c => c.Play());
        yield return Call("Invoke:Stop", c => c.Stop());
        yield return Call("Invoke:PlayTimes", c => c.PlayTimes(2));
        yield return Call("Invoke:AboutBox", c => c.AboutBox());
        // ShowAboutBox is expected to report the same name as AboutBox.
        yield return Call("Invoke:AboutBox", c => c.ShowAboutBox());
    }

    static object[] Call(string expected, Action<AxMCIActiveXcontrol> call) {
        return new object[] { expected, call };
    }

    [Theory]
    [MemberData(nameof(Calls))]
    public void EveryMemberThrowsBeforeTheControlIsAttached(string expected, Action<AxMCIActiveXcontrol> call) {
        var e = Assert.Throws<AxHost.InvalidActiveXStateException>(() => call(new AxMCIActiveXcontrol()));
        Assert.Equal(expected, e.ToString());
    }

    [Fact]
    public void FailedAttachLeavesTheGuardInPlace() {
        var host = new Host();
        host.Attach();
        // After AttachInterfaces on a Host that was never given a control, Play must still throw,
        // just as it does before any attach.
        Assert.Throws<AxHost.InvalidActiveXStateException>(() => host.Play());
    }

    [Fact]
    public void DetachWithoutSinkDoesNotThrow() {
        // Passes if DetachSink returns without throwing when no event sink was ever connected.
        new Host().Detach();
    }
}
