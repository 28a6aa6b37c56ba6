/*
 * Reads camera events from each incoming RTSP video frame and exposes the stream's setup values
 * over the camera's HTTP interface. For every video frame, CreateVideoFrame looks for a 24-byte
 * header extension and hands it to Events.GetEvents, which sets motion, alarm-input and
 * alarm-output flags. From those flags it queues motion and digital-input event frames into
 * DataBuffer, limited by a one-second throttle on lastMotionInfo, and it pushes the input and
 * output states to the device. The ICameraSetup getters fetch the codec settings with a get_setup
 * request and pick the index-0 or index-1 keys from Path. SetCamera rewrites the full codec
 * parameter set in the background, guarded by IsLoadedSettings.
 */
using System;
using System.Net;
using System.Xml.Serialization;
using System.Net.Sockets;
using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;
using Quasaren.Net.TorreTo;
using Quasaren.Net.TorreTo.Common;
using Quasaren.Common.Base.DIO;
using Quasaren.Common.Base.DataStream;
using Quasaren.Vss.DataStream;
using Quasaren.Vss.Devices;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.NBuffer;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Net;

namespace Quasaren.Devices.ipGoIP {
    [Serializable]
    public class ipGOCamera : RtspCamera, Quasaren.Common.Interfaces.IServerClass, IMotion, ICameraSetup {
        /// <summary>
        /// Time of the last queued motion event; both the motion and the input paths throttle
        /// against it. Being NonSerialized, it is DateTime.MinValue after deserialization, so the
        /// first event always passes the throttle.
        /// </summary>
        [NonSerialized]
            private DateTime lastMotionInfo;
        /// <summary>
        /// Sequence number stamped on each queued event frame; the motion and input paths share it.
        /// </summary>
        [NonSerialized]
            private UInt32 eventId;
        /// <summary>
        /// Replaced with a fresh instance for every parsed extension block in CreateVideoFrame.
        /// </summary>
        [NonSerialized]
            private Events events=new Events();
        [NonSerialized]
            private DateTime timeLastDOSet;
        [NonSerialized]
            private string isLoaded="yes";
        public ipGOCamera() : this(null, 0) { }

        public ipGOCamera(ipGODevice device, int id) : base(device, id) {
            // AvailablePaths builds a new list on each call, so removing entries here leaves the
            // property unchanged.
            List <string> availablePaths = this.AvailablePaths;
            if(availablePaths != null && device != null) {
                // Locks the device while reading its camera list, so paths already taken by
                // sibling cameras are removed from the candidate list.
                lock(device) {
                    foreach(ipGOCamera element in device.Cameras) {
                        availablePaths.Remove(element.Path);
                    }
                }
                // Takes the first free path: if a sibling already uses "/live/main", this camera
                // gets "/live/second". If both are taken, Path keeps whatever the base constructor
                // set.
                if(availablePaths.Count > 0) {
                    Path = availablePaths[0];
                }
            }
        }

        public new ipGODevice Device {
            get {
                return (ipGODevice)base.Device;
            }
        }

        [XmlIgnore]
        public override List <string> AvailablePaths {
            get {
                return new List <string> ( new string[] {
                    "/live/main",
                    "/live/second"
                });
            }
        }
        /// <summary>
        /// Event detection runs as a side effect; the returned video frame always comes from the
        /// base class, whether or not parsing succeeds.
        /// </summary>
        protected override DataFrame CreateVideoFrame(MediaFrame frame, byte[] data) {
             
            
            try
            {
                // Runs for every video frame, before any extension parsing.
                SetOutputState(1, true);
                // Only extension blocks of exactly 24 bytes are parsed; any other frame skips both
                // event paths.
                if(frame.Frame.Extension!=null && frame.Frame.Extension.Data.Length== 24)
                   {
                    // A new instance per block means any tag absent from this block reads as false
                    // rather than carrying over from the previous frame.
                    events=new Events();
                    events.GetEvents(frame.Frame.Extension.Data);
                    if(events.motion==true )
                    {
                    DataFrame videoFrame = null;      
                    DateTime timestamp =DateTime.Now;
                    
                    // If the stored time is later than now, for example after the clock was set
                    // back, it is reset so the throttle below cannot block events until the clock
                    // catches up.
                    if(lastMotionInfo > timestamp) lastMotionInfo = DateTime.MinValue;
                   // Allows at most one motion event per second. With the last event at second
                   // 12.4 and this frame at 13.2, the gap is 0.8 and no frame is built; at 13.5
                   // the gap is 1.1 and one is.
                   if((timestamp - lastMotionInfo).TotalSeconds >= 1) {
                   
                         HeadFrameEvent eventHead = new HeadFrameEvent();
                        eventHead.FrameType = Quasaren.Common.Enums.FrameType.VideoMotionIn;
                        eventHead.TimeStamp = timestamp;
                        lastMotionInfo = timestamp;            
                        DataEventMotion eventMotion = new DataEventMotion();
                        videoFrame = new DataFrame(
                                eventHead, 
                                eventMotion.ToArray());
                   }
                               
                      
                    if(videoFrame != null) {
                    // Post-increment, so the first event gets id 0. In the default unchecked
                    // context the counter wraps to zero after UInt32.MaxValue.
                    videoFrame.head.Id = eventId++;
                        
                    // Frames are queued only while streaming, but the id above has already been
                    // consumed either way.
                    if(State == ECameraState.Streaming) 
                        {
                        DataBuffer.AddFrame(videoFrame);
                        }
                        
                    }
                 }
                 
                  // The input block runs for every parsed extension, whether or not motion was
                  // found, as long as the device has at least one input and one output.
                  if(Device.DIO.Inputs.Count>0 && Device.DIO.Outputs.Count>0)
                  {

                    DateTime timestamp =DateTime.Now;
                    if(lastMotionInfo > timestamp) lastMotionInfo = DateTime.MinValue;
                    DataFrame videoFrame = null;                  
                    HeadFrameEvent eventHead = new HeadFrameEvent();
                    // eDigitalInput is the value one past General in the FrameType enum.
                    eventHead.FrameType = Quasaren.Common.Enums.FrameType.eDigitalInput;
                    eventHead.TimeStamp = DateTime.Now;
                    eventHead.ChannelId=0;
                    DataEventIO eventIO = new DataEventIO();
                    bool inputValue=events.alarmIn;
                    
                   eventIO.IOs.Add(new DataEventIO.DescIO(DIOType.Input, inputValue));
                   videoFrame = new DataFrame(
                                eventHead, 
                                eventIO.ToArray());
                   // Device input 0 and output 0 are updated on every parsed block, independent of
                   // the throttle and of the streaming state.
                   Device.UpdateInputState(0,inputValue);
	               Device.UpdateOutputState(0, events.alarmOut);
                   
                  // This throttle compares against the motion timestamp, which this block does not
                  // update. While the input stays active, an input frame is queued for each parsed
                  // block unless a motion event was queued within the last second.
                  if((timestamp - lastMotionInfo).TotalSeconds >= 1) {
                       
                                                        
                         if(inputValue==true && videoFrame != null) {
                    videoFrame.head.Id = eventId++;
                        
                    if(State == ECameraState.Streaming) 
                        {
                        DataBuffer.AddFrame(videoFrame);
                        }
                        
                    }
                        
                    }
                 }
                }
            }
            catch(Exception ex)
            {
            
             // Any exception during event handling is caught here, so the base video frame is
             // still returned.
             Console.WriteLine("ERRRRRRRRRRRRRRRRRRROOOOOOOOOOOORRRRRRRRRRRRRRRR "+ex.ToString());
            }
            
             return base.CreateVideoFrame(frame, data);
             

        }




         /// <summary>
         /// Renders a byte as eight '0'/'1' characters, most significant bit first. For example, 5
         /// gives "00000101", so index 7 holds bit 0 and index 0 holds bit 7.
         /// </summary>
         public static string convert(byte b)
    {
        var result = new System.Text.StringBuilder(8);
        // Copy bits starting with most significant bit into int array
        var bits = new int[8];
        for (int i = 0; i < bits.Length; i++) {
            bits[bits.Length - 1 - i] = ((b & (1 << i)) != 0) ? 1 : 0;
        }
        // Write from Most to Least significant bit as text
        foreach (var bit in bits) {
            result.Append(bit);
        }



        return result.ToString();
    }
    
    
         [XmlIgnore]
       List <string> ICameraSetup.GetResolutionAndCodecList { 

			get{
			 // The secondary stream offers only resolutions up to 704x480. The main stream's list
			 // adds the larger ones. Each entry pairs a resolution with a codec suffix, a format
			 // the getters and SetCamera also use.
			 if(this.Path=="/live/second")
			return new List<string>(){"704x480 H.264","640x480 H.264","640x360 H.264" ,"640x352 H.264" ,"352x288 H.264","352x240 H.264","320x240 H.264","704x480 MJPEG","640x480 MJPEG","640x360 MJPEG","352x288 MJPEG","352x240 MJPEG","320x240 MJPEG"}; 
			return new List<string>(){"1920x1080 H.264", "1280x1024 H.264" ,"1024x768 H.264", "1280x720 H.264","704x576 H.264","704x480 H.264","640x480 H.264","640x360 H.264" ,"352x288 H.264" ,"352x240 H.264","320x240 H.264","1920x1080 MJPEG", "1280x1024 MJPEG","1024x768 MJPEG", "1280x720 MJPEG","704x576 MJPEG","704x480 MJPEG","640x480 MJPEG","640x360 MJPEG","352x288 MJPEG","352x240 MJPEG","320x240 MJPEG"}; 
			}          			
        }        
		     
		[XmlIgnore]
       List <string> ICameraSetup.GetFPSList { 

				get{
				// Frame rates from 25 down to 1, as strings, highest first.
				return new List<string>(){"25","24","23","22","21","20","19","18","17","16","15","14","13","12","11","10","9","8","7","6","5","4","3","2","1"}; 
				}          			
        }        
		      
		[XmlIgnore]
        List <string> ICameraSetup.GetCompressionTypeList { 

				get{
				return new List<string>(){"CBR","VBR"}; 
				}          			
		}     
		      
		[XmlIgnore]
        List <string> ICameraSetup.GetCompressionValueList { 

				get{
				// Two entries, presumably lower and upper bounds, used for the bitavr value when
				// VBR is chosen.
				return new List<string>(){"512","10000"}; 
				}          			
        }   
		     
		[XmlIgnore]
        public List <string> GetBitrateValueList { 

				get{
				// Same two values as the compression value list, since both settings write the
				// same bitavr field.
				return new List<string>(){"512","10000"}; 
				}          			
        }   
        
		     
		[XmlIgnore]
        List <string> ICameraSetup.GetJPEGQualityValueList { 

				get{
				return new List<string>(){"1","100"}; 
				}          			
        }     
		      
		[XmlIgnore]
		string ICameraSetup.GetCurrentResolution {
        
			get{

					// When the camera is not streaming, it returns a single space without
					// contacting the device.
					if(this.State!=ECameraState.Streaming)
					return " "; 
					
					// Fetches the whole codec setup with a 5-second timeout. The stream index in
					// the keys comes from Path: 1 for "/live/second", 0 for anything else.
					string result = HttpAPI.SendRequest("http://" + Device.Address.GetIP()+ "/cgi-bin/action.fcgi?api=get_setup.video.codec", new System.Net.NetworkCredential(this.Device.Login, this.Device.Password), 5000);
                      
                    string resolutionAndCodec="";
               
                    if(this.Path=="/live/second" )
                        { 
					    resolutionAndCodec=HttpAPI.ParseValue("resolution1", result).Replace("\r\n", "");   
					    // The codec suffix is appended so that the result matches a list entry:
					    // resolution1 "640x480" with codec1 "h264" gives "640x480 H.264". Any
					    // other codec value leaves only the resolution.
					    if(HttpAPI.ParseValue("codec1", result).Replace("\r\n", "").Replace("\r","")=="mjpeg")
					      resolutionAndCodec=resolutionAndCodec+" MJPEG";
					      if(HttpAPI.ParseValue("codec1", result).Replace("\r\n", "").Replace("\r","")=="h264")
					      resolutionAndCodec=resolutionAndCodec+" H.264";
					      
					    }
					    else
					       {
					     resolutionAndCodec=HttpAPI.ParseValue("resolution0", result).Replace("\r\n", "");   
					    if(HttpAPI.ParseValue("codec0", result).Replace("\r\n", "").Replace("\r","")=="mjpeg")
					      resolutionAndCodec=resolutionAndCodec+" MJPEG";
					      if(HttpAPI.ParseValue("codec0", result).Replace("\r\n", "").Replace("\r","")=="h264")
					      resolutionAndCodec=resolutionAndCodec+" H.264";
					      }
					// Strips carriage returns that remain after the CRLF removal, including any
					// inside the appended suffix.
					resolutionAndCodec = resolutionAndCodec.Replace("\r","");     
                      
				return resolutionAndCodec;
			}
			
	    }
        
        
		[XmlIgnore]
		string ICameraSetup.GetCurrentFPS {
        
			get{

					if(this.State!=ECameraState.Streaming)
					return " "; 
					
				string result = HttpAPI.SendRequest("http://" + Device.Address.GetIP()+ "/cgi-bin/action.fcgi?api=get_setup.video.codec", new System.Net.NetworkCredential(this.Device.Login, this.Device.Password), 5000);
                      
                   string fps="";
                   
                  
                    if(this.Path=="/live/second" )
                        { 
					// Reads fps1 for the secondary stream; the else branch reads fps0.
					fps=HttpAPI.ParseValue("fps1", result).Replace("\r\n", "");     
					    
					    }
					    else
					      {
					    fps=HttpAPI.ParseValue("fps0", result).Replace("\r\n", "");     
					      }
					fps = fps.Replace("\r","");     
                     
				return fps;
			}
			
	    }
        
        
		[XmlIgnore]
		string ICameraSetup.GetCurrentCompressionType {
        
			get{

					if(this.State!=ECameraState.Streaming)
					return " "; 
					
				string result = HttpAPI.SendRequest("http://" + Device.Address.GetIP()+ "/cgi-bin/action.fcgi?api=get_setup.video.codec", new System.Net.NetworkCredential(this.Device.Login, this.Device.Password), 5000);
                      
                   string compressionType="";
                    if(this.Path=="/live/second" )
                        {
					compressionType=HttpAPI.ParseValue("bitctrl1", result).Replace("\r\n", "");      
					}
					else
					 {
					compressionType=HttpAPI.ParseValue("bitctrl0", result).Replace("\r\n", "");      
					 }
					compressionType = compressionType.Replace("\r","");     
                    
					
            // Upper-cased so that the device value "cbr" becomes "CBR", matching the entries of
            // GetCompressionTypeList.
            return compressionType.ToUpper();
			}
			
	    }
        
        
		[XmlIgnore]
		string ICameraSetup.GetCurrentCompressionValue {
        
			get{

					if(this.State!=ECameraState.Streaming)
					return " ";
					
				string result = HttpAPI.SendRequest("http://" + Device.Address.GetIP()+ "/cgi-bin/action.fcgi?api=get_setup.video.codec", new System.Net.NetworkCredential(this.Device.Login, this.Device.Password), 5000);
                      
                  string compressionValue="";
                    if(this.Path=="/live/second" )
                        {
					    // Reads the bitavr key, the same one GetCurrentBitrateValue reads, so both
					    // report one device value.
					    compressionValue=HttpAPI.ParseValue("bitavr1", result).Replace("\r\n", "");      
					    }
					    else
					     {
					      compressionValue=HttpAPI.ParseValue("bitavr0", result).Replace("\r\n", "");      
					     }
					 compressionValue = compressionValue.Replace("\r","");     
                     
				return compressionValue;
			}
			
	    }
        
        
		[XmlIgnore]
		public string GetCurrentBitrateValue {
        
			get{

					if(this.State!=ECameraState.Streaming)
					return " "; 
					
				string result = HttpAPI.SendRequest("http://" + Device.Address.GetIP()+ "/cgi-bin/action.fcgi?api=get_setup.video.codec", new System.Net.NetworkCredential(this.Device.Login, this.Device.Password), 5000);
                      
                  string bitrate="";
                    if(this.Path=="/live/second" )
                        {
					    bitrate=HttpAPI.ParseValue("bitavr1", result).Replace("\r\n", "");      
					    }
					    else
					     {
					      bitrate=HttpAPI.ParseValue("bitavr0", result).Replace("\r\n", "");      
					     }
					 bitrate = bitrate.Replace("\r","");     
                     
				return bitrate;
			}
			
	    }
		      
		[XmlIgnore]
		string ICameraSetup.GetCurrentJPEGQualityValue {
        
			get{

					if(this.State!=ECameraState.Streaming)
					return " "; 
					
					string result = HttpAPI.SendRequest("http://" + Device.Address.GetIP()+ "/cgi-bin/action.fcgi?api=get_setup.video.codec", new System.Net.NetworkCredential(this.Device.Login, this.Device.Password), 5000);
                    
                    // jpegqual has no stream index, so both paths read and report the same value.
                    string jpegqualTemp=HttpAPI.ParseValue("jpegqual", result).Replace("\r\n", "");      
                    jpegqualTemp = jpegqualTemp.Replace("\r","");     
					return jpegqualTemp;
					
			}
			
	    }        
        
       /// <summary>
       /// Applies settings on a background task and returns true at once, so the return value never
       /// reflects whether the device accepted the change.
       /// </summary>
       bool ICameraSetup.SetCamera (string resolution, string fps, string compressionType, string compressionValue, string bitrate, string quality) {
       
       
                      Task.Run(() =>
                      
                      {
				// IsLoadedSettings acts as a busy flag. A call made while an earlier task is still
				// running is dropped. Its default is false, so nothing is sent until it has been
				// set to true.
				if(IsLoadedSettings==true)
				{
				try{
			        IsLoadedSettings=false;
	              // When not streaming, the flag is restored right away, but the request below
	              // still goes ahead.
	              if(this.State!=ECameraState.Streaming)
					IsLoadedSettings=true; 
					
				
				    // Accepts decimal text and truncates it: "80.6" becomes 80 and is sent as
				    // "80". Convert.ToDecimal parses using the current culture.
				    int qualityint = (int)Convert.ToDecimal(quality);
				    quality=qualityint.ToString();
				    
				 // The current settings are read first with a 2-second timeout. An empty reply
				 // restores the flag and abandons the update.
				 string result = HttpAPI.SendRequest("http://" + Device.Address.GetIP()+ "/cgi-bin/action.fcgi?api=get_setup.video.codec", new System.Net.NetworkCredential(this.Device.Login, this.Device.Password), 2000);
                   if(String.IsNullOrEmpty(result))
                   { IsLoadedSettings=true; return; }
                   string Uri="http://" + Device.Address.GetIP()+ "/cgi-bin/action.fcgi?api=set_setup.video.codec&";
                    string codec="";
                    // Splits a list entry into codec and bare resolution: "1280x720 H.264" gives
                    // codec "h264" and resolution "1280x720". An entry without either suffix
                    // leaves codec empty.
                    if(resolution.Contains("H.264"))
			           codec="h264";
			           if(resolution.Contains("MJPEG"))
			           codec="mjpeg";
			           resolution=resolution.Replace(" H.264","");
			           
			         resolution=resolution.Replace(" MJPEG","");   
                    // The set request carries the full parameter set. The stream that is not being
                    // changed gets its current values copied from the read, and only the selected
                    // stream's fields come from the arguments.
                    if(this.Path=="/live/second" )
                        {
			   
			   
			   Uri=Uri+ "codec0=" +HttpAPI.ParseValue("codec0", result)
			    +"&resolution0=" +HttpAPI.ParseValue("resolution0", result)
			    +"&bitctrl0=" +HttpAPI.ParseValue("bitctrl0", result)
			    +"&bitavr0=" +HttpAPI.ParseValue("bitavr0", result)
			    +"&fps0=" +HttpAPI.ParseValue("fps0", result)
			    
			    +"&codec1=" +codec
                +"&resolution1=" +resolution
                +"&bitctrl1=" +compressionType.ToLower();
                
                // VBR sends compressionValue as bitavr, and anything else sends bitrate. With
                // compressionType "VBR", the request carries bitctrl1=vbr and bitavr1 set to
                // compressionValue.
                if(compressionType.Contains("vbr") || compressionType.Contains("VBR") )
                 Uri=Uri+"&bitavr1=" +compressionValue;
                 else
                 Uri=Uri+ "&bitavr1=" +bitrate ;
									
				
				   Uri=Uri+"&fps1=" +fps;
									 
									
		     // The remaining device-wide fields are echoed back unchanged, except jpegqual, which
		     // takes the new quality.
		     Uri=Uri+"&ff_mode=" +HttpAPI.ParseValue("ff_mode", result) 
	         +"&mirror_mode=" +HttpAPI.ParseValue("mirror_mode", result) 
	         +"&bandon=" +HttpAPI.ParseValue("bandon", result) 
	         +"&bandwidth=" +HttpAPI.ParseValue("bandwidth", result) 
	         +"&gopsize0=" +HttpAPI.ParseValue("gopsize0", result) 
	         +"&gopsize1=" +HttpAPI.ParseValue("gopsize1", result) 
	         +"&jpegqual=" +quality 
	         +"&boost_mode=" +HttpAPI.ParseValue("boost_mode", result) 
	         +"&bfps0=" +HttpAPI.ParseValue("bfps0", result) 
	         +"&bfps1=" +HttpAPI.ParseValue("bfps1", result) 
	         +"&bgop0=" +HttpAPI.ParseValue("bgop0", result) 
	         +"&bgop1=" +HttpAPI.ParseValue("bgop1", result)
                 ;
					    } else
			   
			   { Uri=Uri+ "codec0=" 
                +codec
                +"&resolution0=" +resolution
                +"&bitctrl0=" +compressionType.ToLower();
                if(compressionType.Contains("vbr") || compressionType.Contains("VBR") )
                 Uri=Uri+"&bitavr0=" +compressionValue;
                 else
                  Uri=Uri+"&bitavr0=" +bitrate;
                 
                Uri=Uri+"&fps0=" +fps
                
			    +"&codec1=" +HttpAPI.ParseValue("codec1", result)
			    +"&resolution1=" +HttpAPI.ParseValue("resolution1", result)
			    +"&bitctrl1=" +HttpAPI.ParseValue("bitctrl1", result)
			    +"&bitavr1=" +HttpAPI.ParseValue("bitavr1", result)
			    +"&fps1=" +HttpAPI.ParseValue("fps1", result)
									
		     +"&ff_mode=" +HttpAPI.ParseValue("ff_mode", result) 
	         +"&mirror_mode=" +HttpAPI.ParseValue("mirror_mode", result) 
	         +"&bandon=" +HttpAPI.ParseValue("bandon", result) 
	         +"&bandwidth=" +HttpAPI.ParseValue("bandwidth", result) 
	         +"&gopsize0=" +HttpAPI.ParseValue("gopsize0", result) 
	         +"&gopsize1=" +HttpAPI.ParseValue("gopsize1", result) 
	         +"&jpegqual=" +quality  
	         +"&boost_mode=" +HttpAPI.ParseValue("boost_mode", result) 
	         +"&bfps0=" +HttpAPI.ParseValue("bfps0", result) 
	         +"&bfps1=" +HttpAPI.ParseValue("bfps1", result) 
	         +"&bgop0=" +HttpAPI.ParseValue("bgop0", result) 
	         +"&bgop1=" +HttpAPI.ParseValue("bgop1", result)
                 ;     
			   }

			         // Removes carriage returns left inside values copied from the get_setup
			         // reply, so none end up in the URI.
			         Uri = Uri.Replace("\r","");     
                      // Sends the update with a 10-second timeout and writes the device's reply to
                      // the console.
                      Console.WriteLine(HttpAPI.SendRequest(Uri.ToString(), new System.Net.NetworkCredential(this.Device.Login, this.Device.Password), 10000));  
				}
				
				catch{
				        // Restores the flag on any failure. The line after the catch also sets it,
				        // so every path through the task ends with the flag true.
				        IsLoadedSettings=true;
				   }
				   
				IsLoadedSettings=true;
				
				}
				  
				 });

                 return true;
				  
							
		}
        
        [XmlIgnore]
        public bool IsLoadedSettings { get; set; }
        
        /// <summary>
        /// Each of the six Show...Field properties returns true, so every setup field is offered
        /// for this camera.
        /// </summary>
        [XmlIgnore]
        public bool ShowResolutionField {
            get {
                return true;
            }
        }

        [XmlIgnore]
        public bool ShowFpsField {
            get {
                return true;
            }
        }
        
        [XmlIgnore]
        public bool ShowCompressionTypeField {
            get {
                return true;
            }
        }

        [XmlIgnore]
        public bool ShowCompressionValueField {
            get {
                return true;
            }
        }

        [XmlIgnore]
        public bool ShowBitrateField {
            get {
                return true;
            }
        }

        [XmlIgnore]
        public bool ShowJPEGQualityValueField {
            get {
                return true;
            }
        }
        
        public void UpdateCurrentProfile() 
        {
          
      
           }

        /// <summary>
        /// Returns the same 25-to-1 list whatever resolution is passed.
        /// </summary>
        public List<string> GetFpsListByResolution(string reso) {
        return new List<string>(){"25","24","23","22","21","20","19","18","17","16","15","14","13","12","11","10","9","8","7","6","5","4","3","2","1"}; 
		}
		               
		 
		 
		  
		}
		
/// <summary>
/// Holds the flags decoded from one extension block; CreateVideoFrame reads them right after
/// GetEvents.
/// </summary>
public class  Events  
{
public bool motion;
public bool alarmIn;
public bool alarmOut;

public Events()
	{}  
        
     /// <summary>
     /// Same conversion as the camera's convert: index 7 of the result is bit 0 of the byte.
     /// </summary>
     public static string convert(byte b)
    {
        var result = new System.Text.StringBuilder(8);

        // Copy bits starting with most significant bit into int array
        var bits = new int[8];
        for (int i = 0; i < bits.Length; i++) {
            bits[bits.Length - 1 - i] = ((b & (1 << i)) != 0) ? 1 : 0;
        }
        // Write from Most to Least significant bit as text
        foreach (var bit in bits) {
            result.Append(bit);
        }



        return result.ToString();
    }        
        
      /// <summary>
      /// Scans every byte as a possible tag: 18 is alarm input, 255 is motion, 19 is alarm output.
      /// Each tag is followed by a length byte, and the flag byte sits that many bytes past the
      /// length byte. For example, with 18 at index 4 and data[5] = 2, the flag byte is data[8].
      /// A tag whose length or flag byte would lie past the end of the array is skipped.
      /// Fields keep their earlier value when a tag is absent.
      /// </summary>
      public void GetEvents(byte[] data)
      {
      int datalength=0;
      for (int j = 0; j<data.Length; j++)
      {
      // Skips any position whose length byte or flag byte would fall outside the array. With a
      // 24-byte block, j = 23 fails the first test, and j = 20 with data[21] = 5 fails the second
      // because 26 >= 24.
      if(j+1>=data.Length || j+1+data[j+1]>=data.Length) continue;
      if(data[j]==18)
      {
      datalength=data[j+1];
      // Index 7 is the lowest bit, so flag byte 3 ("00000011") sets alarmIn and flag byte 2
      // ("00000010") clears it.
      if(convert(data[j+1+datalength])[7]=='1')
      {
      this.alarmIn=true;
      }
      else{
      this.alarmIn=false;
      }
      }
      
      if(data[j]==255)
      {
      datalength=data[j+1];
      // Any of the four lowest bits marks motion: 8 ("00001000") sets it through index 4, while 16
      // ("00010000") clears it.
      if(convert(data[j+1+datalength])[7]=='1' || convert(data[j+1+datalength])[6]=='1' || convert(data[j+1+datalength])[5]=='1' || convert(data[j+1+datalength])[4]=='1')
      {
      this.motion=true;
      }
      else{
      this.motion=false;
      }
      }
      
      if(data[j]==19 /*alarmout*/)
      {
      datalength=data[j+1];
      // Like the input tag, only the lowest bit of the flag byte decides alarmOut.
      if(convert(data[j+1+datalength])[7]=='1' )
      {
      this.alarmOut=true;
      }
      else
      {this.alarmOut=false;}
      }               
      }

     }
     
     
         
        
     }
}
