using Telleza.Common;
using Xunit;

namespace Tests.TellezaCommon
{
    public class SmsCommandMappingTests
    {
        [Fact]
        public void ALocationRequestIsSentGenericAndTurnedIntoTheModelsCommand()
        {
            // The request dialogs send the generic id; the model's own command is found from it.
            int sent = SmsCommand.GPRSSMS24EXT.ToInt32();
            Assert.Equal((int)GenericSmsCommand.GetSms24Coords, sent);
            Assert.Equal((int)SmsCommand.get24_fm2, SmsCommandMapping.FromGeneric(sent, (int)ModuleType.TM2_FM2));
            Assert.Equal((int)SmsCommand.pos, SmsCommandMapping.FromGeneric(sent, (int)ModuleType.N12));
            // Other models have no 24-hour coordinates command.
            Assert.Equal((int)SmsCommand.None, SmsCommandMapping.FromGeneric(sent, (int)ModuleType.T100));
        }
    }
}
