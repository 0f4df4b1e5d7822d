namespace MCIACTIVEXCONTROLLib {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The hosted control's dispatch interface, with the members the wrapper calls.
    /// </summary>
    public interface _DMCIActiveXcontrol {
        [DispId(1)]
        string file { get; set; }
        
        [DispId(2)]
        bool Loop { get; set; }
        
        void AboutBox();
        
        void PlayTimes(int times);
        
        void Stop();
        
        void Play();
    }
    
    /// <summary>
    /// The hosted control's event interface; the wrapper handles no events.
    /// </summary>
    public interface _DMCIActiveXcontrolEvents {
    }
}
