/*
 * Holds one phone number with its number type, video type and the ID of an attached camera, all
 * changeable after construction.
 */
using System;

namespace contatto {
    public class PhoneNumber {
        private NumberType numberType;
        private string number;
        private int attachedCamID;
        private VideoType videoType;

        public NumberType Type { get { return numberType; } set { numberType = value; } }
        public VideoType VideoType { get { return videoType; } set { videoType = value; } }
        public String Number { get { return number; } set { number = value; } }

        public int AttachedCameraID { get { return attachedCamID; } set { attachedCamID = value; } }
     
        /// <summary>
        /// The camera ID defaults to -1, the value used elsewhere for a number with no camera
        /// attached.
        /// </summary>
        public PhoneNumber(NumberType numberType, String number, VideoType videoType, int attachedCamID = -1) {            
            this.numberType = numberType;
            this.number = number;
            this.videoType = videoType;
            this.attachedCamID = attachedCamID;
        }
    }
}
