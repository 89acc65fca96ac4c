/*
 * Serializable record for one audio config entry, holding path, priority, loop flag and play mode
 * as plain fields.
 */
using System;

namespace BELVOLOR
{
    [Serializable]
    public class AudioData
    {
        public int ID;                             
        public string Path;                        
        public int Priority;                       
        public int Loop;                           
        public int PlayMode;                       
    }
}
