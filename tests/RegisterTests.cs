/*
 * Checks on a fresh register that the machine starts unregistered and has a non-empty machine code
 * that matches a second instance. A wrong code must be refused, by false or an exception, and must
 * leave the machine unregistered.
 */
using System;
using SunStudio;
using Xunit;

public class RegisterTests
{
    [Fact]
    public void UnregisteredMachineRefusesWrongCode()
    {
        register reg = new register();
        Assert.False(reg.isRegistried());
        string number = reg.GetMachineSerialNumber();
        Assert.NotEmpty(number);
        Assert.Equal(number, new register().GetMachineSerialNumber());

        bool accepted;
        try
        {
            accepted = reg.KGRegistry("AAAAAAAAAAA=");
        }
        catch (Exception)
        {
            accepted = false;
        }
        Assert.False(accepted);
        Assert.False(reg.isRegistried());
    }
}
