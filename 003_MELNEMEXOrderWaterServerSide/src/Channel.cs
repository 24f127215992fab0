/*
 * Holds the state of one line of the caller-ID box: the handle, the line ID, a ring count, a step,
 * a recording flag and the DTMF digits. Inital sets the handle and the line ID and resets the
 * other fields to their starting values.
 */
namespace MELNEMEX.OrderWater.ServerSide
{
    /// <summary>
    /// 来电显示盒的一路电话线路的状态
    /// </summary>
    public class Channel
    {
        /// <summary>
        /// -1 until Inital assigns a handle.
        /// </summary>
        public int _handle = -1;
        public int _lineID = 0;
        public int _ringCount = 0;
        public int _step = 0;
        public bool _bRecording = false;
        public string _strDTMF = "";

        public void Inital(int handle, int lineID)
        {
            _handle = handle;
            _lineID = lineID;
            _ringCount = 0;
            _step = 0;
            _bRecording = false;
            _strDTMF = "";
        }
    }
}
