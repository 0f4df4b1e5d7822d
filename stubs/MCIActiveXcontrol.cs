// Stand-in for the hosted ActiveX media control and for COM's activation of it, which this
// machine lacks. It keeps what the wrapper hands it and plays nothing.
namespace MCIACTIVEXCONTROLLib {
    using System.Reflection;
    using System.Windows.Forms;
    
    
    public class MCIActiveXcontrol : _DMCIActiveXcontrol {
        public string file { get; set; }
        
        public bool Loop { get; set; }
        
        public bool Playing { get; private set; }
        
        /// <summary>The count last given to PlayTimes, as it came.</summary>
        public int Times { get; private set; }
        
        public int AboutBoxes { get; private set; }
        
        public void AboutBox() {
            AboutBoxes++;
        }
        
        public void PlayTimes(int times) {
            Times = times;
            Playing = times > 0;
        }
        
        public void Stop() {
            Playing = false;
        }
        
        public void Play() {
            Playing = true;
        }
        
        /// <summary>
        /// Hands a new stand-in to the wrapper as AttachInterfaces does on Windows, by setting its
        /// field of type _DMCIActiveXcontrol.
        /// </summary>
        public static MCIActiveXcontrol Activate(AxHost control) {
            var ocx = new MCIActiveXcontrol();
            foreach (var field in control.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)) {
                if (field.FieldType == typeof(_DMCIActiveXcontrol)) {
                    field.SetValue(control, ocx);
                }
            }
            return ocx;
        }
    }
}
