/*
 * Probes media files and records their properties as JSON entries in the main form's
 * json_filenames map. imageInfo reads a picture's size through GDI+, and videoInfo opens the file
 * with VideoStreamDecoder to read frame rate, duration, size and codec, catching failures into
 * success and errorMsg. successLoadMedia turns whichever probe result is non-null into codec,
 * duration, fps, size and state keys plus default colour settings, then adds the entry under its
 * handle. errorLoadMedia can later overwrite an existing entry with fail values and mark its tree
 * node broken, while videoInfo's second constructor writes a thumbnail instead of probing.
 */
using FFmpeg.AutoGen;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DravoRia.Components;
using System.Windows.Forms;


namespace DravoRia
{
    static class mediaInfo
    {


        /// <summary>
        /// Acts only when node is non-null and its Name is already a key of json_filenames;
        /// otherwise nothing changes and no message is shown. The entry's values are overwritten in
        /// place, so its colour settings are kept.
        /// </summary>
        public static void errorLoadMedia(TreeNode node, string errorMsg, Form34 mainForm)
        {
            if (node != null)
            {
                //set to false
                if (mainForm.json_filenames.ContainsKey(node.Name))
                {
                    mainForm.json_filenames[node.Name]["codec"] = "fail";
                    mainForm.json_filenames[node.Name]["state"] = "fail";
                    mainForm.json_filenames[node.Name]["duration"] = 0;
                    mainForm.json_filenames[node.Name]["width"] = 0;
                    mainForm.json_filenames[node.Name]["height"] = 0;
                    // fps is reset only if present, because assigning through the indexer would
                    // otherwise add a key the entry never had.
                    if (((JObject)mainForm.json_filenames[node.Name]).ContainsKey("fps") == true)
                    {
                        mainForm.json_filenames[node.Name]["fps"] = 0;
                    }

                    // All three image keys are set so the broken icon shows whether or not the
                    // node is selected.
                    node.StateImageKey = "media_broken.png";
                    node.ImageKey = "media_broken.png";
                    node.SelectedImageKey = "media_broken.png";
                    MessageBox.Show(errorMsg);
                }

            }
        }

        /// <summary>
        /// A non-null video takes precedence over image; with both null the entry is stored as
        /// failed with zeroed values. JObject.Add throws if a key already exists, so jObject must
        /// not yet hold any of these keys.
        /// </summary>
        public static void successLoadMedia(JObject jObject, string handle, imageInfo image, videoInfo video, Form34 mainForm)
        {
            if(video != null)
            {
                jObject.Add("codec", video.codec_name);
                jObject.Add("duration", video.duration);
                jObject.Add("fps", video.frameRate);
                jObject.Add("width", video.width);
                jObject.Add("height", video.height);
                jObject.Add("state", "ok");
            }else if(image != null)
            {
                jObject.Add("codec", "image");
                // Pictures carry no length of their own, so their duration is the decimal Value of
                // the defaultTimePictures control on the general tab of the config panel.
                jObject.Add("duration", ((NumericUpDown)mainForm.config_Control.tabControl1.TabPages["general"].Controls["defaultTimePictures"]).Value);
                jObject.Add("width", image.width);
                jObject.Add("height", image.height);
                jObject.Add("fps", 0);
                jObject.Add("state", "ok");
            }
            else
            {
                jObject.Add("codec", "fail");
                jObject.Add("state", "fail");
                jObject.Add("duration", 0);
                jObject.Add("width", 0);
                jObject.Add("height", 0);
                jObject.Add("fps", 0);
            }


            // Colour defaults are added for every outcome, including failures: each channel range
            // starts at 128 to 255 with mix 0.
            jObject.Add("rgb_mix", 0);
            jObject.Add("red_min", 128);
            jObject.Add("red_max", 255);
            jObject.Add("green_min", 128);
            jObject.Add("green_max", 255);
            jObject.Add("blue_min", 128);
            jObject.Add("blue_max", 255);


            jObject.Add("ccb_mix", 0);
            jObject.Add("chroma", 128);
            jObject.Add("contrast", 128);
            jObject.Add("bright", 128);


            // The entry is registered under handle only after all its keys are set.
            mainForm.json_filenames.Add(handle, jObject);
        }
    }
    class imageInfo
    {
        public int width;
        public int height;
        public bool success;


       /// <summary>
       /// On any exception, such as an unreadable or non-image file, success is false and width and
       /// height stay 0.
       /// </summary>
       public imageInfo(string path)
        {
            
            try
            {
                Bitmap image = new Bitmap(path);
                width = image.Width;
                height = image.Height;

                image.Dispose();
                success = true;
            }
            catch
            {
                success = false;
            }
           
        }

    }

    class videoInfo
    {
        public double frameRate;    
        public int width;        
        public int height;       
        public double duration;
        public bool isAudio;
        public string codec_name;
        public bool success;
        public string errorMsg = "";

        /// <summary>
        /// When the decoder reports failure, success stays false and errorMsg stays empty; an
        /// exception later in the probe resets success to false and keeps the full exception text
        /// in errorMsg.
        /// </summary>
        public videoInfo(string media)
        {

            try {

                FFmpeg.AutoGen.AVHWDeviceType HWtype;
                ConfigureHWDecoder(out HWtype);

                VideoStreamDecoder v_decoder = new VideoStreamDecoder(media, HWtype);

                if(v_decoder.success == false)
                {
                    return;
                }
                success = true;
                v_decoder.GetContextInfo();
                var sourceSize = v_decoder.FrameSize;
                frameRate = Convert.ToDouble(v_decoder.FrameRate);

                // With FrameRate 29.97 and Duration 750, Math.Round gives 30 and duration becomes
                // 25; audio or a zero rate keeps the decoder's Duration unchanged. Math.Round
                // rounds halves to even, so a rate of 24.5 divides by 24.
                if (frameRate == 0 || v_decoder.isAudio == true)
                {
                    duration = v_decoder.Duration;
                }
                else {
                    duration = v_decoder.Duration / Math.Round(v_decoder.FrameRate);
                }

                codec_name = v_decoder.CodecName;
                isAudio = v_decoder.isAudio;
             

                // Audio files report "audio" as their codec, which successLoadMedia stores as is.
                if (isAudio == true)
                {
                    codec_name = "audio";
                }



                width = v_decoder.width;
                height = v_decoder.height;
                if (v_decoder != null) v_decoder.Dispose();
                v_decoder = null;
            }
            catch(Exception ex)
            {
                success = false;
                Console.WriteLine(ex.ToString());
                errorMsg = ex.ToString();
            }

        }

        /// <summary>
        /// Only writes a thumbnail to thumbnail_path and fills no fields. Dispose runs in finally
        /// so the decoder is released even if thumbnail throws, and that exception still reaches
        /// the caller.
        /// </summary>
        public videoInfo(string media, string thumbnail_path)
        {

            FFmpeg.AutoGen.AVHWDeviceType HWtype;
            ConfigureHWDecoder(out HWtype);

            VideoStreamDecoder v_decoder = new VideoStreamDecoder(media, HWtype);
            try
            {
                v_decoder.thumbnail(thumbnail_path);
            }
            finally
            {
                v_decoder.Dispose();
            }


        }

        static void ConfigureHWDecoder(out FFmpeg.AutoGen.AVHWDeviceType HWtype)
        {


            // Callers receive AV_HWDEVICE_TYPE_NONE unless the block below picks a device; with
            // key set to "n" that block is not entered.
            HWtype = FFmpeg.AutoGen.AVHWDeviceType.AV_HWDEVICE_TYPE_NONE;
            Console.WriteLine("Use hardware acceleration for decoding?[n]");
            var key = "n";
            var availableHWDecoders = new Dictionary<int, FFmpeg.AutoGen.AVHWDeviceType>();
            if (key == "y")
            {
                Console.WriteLine("Select hardware decoder:");
                var type = FFmpeg.AutoGen.AVHWDeviceType.AV_HWDEVICE_TYPE_NONE;
                var number = 0;
                // av_hwdevice_iterate_types returns the next supported type after the given one
                // and NONE after the last, so the loop numbers every available type starting from
                // 1.
                while ((type = FFmpeg.AutoGen.ffmpeg.av_hwdevice_iterate_types(type)) != FFmpeg.AutoGen.AVHWDeviceType.AV_HWDEVICE_TYPE_NONE)
                {
                    Console.WriteLine($"{++number}. {type}");
                    availableHWDecoders.Add(number, type);
                }
                if (availableHWDecoders.Count == 0)
                {
                    Console.WriteLine($"Your system have no hardware decoders.");
                    HWtype = FFmpeg.AutoGen.AVHWDeviceType.AV_HWDEVICE_TYPE_NONE;
                    return;
                }
                // SingleOrDefault yields Key 0 when D3D11VA is not in the list.
                int c = availableHWDecoders.SingleOrDefault(t => t.Value == FFmpeg.AutoGen.AVHWDeviceType.AV_HWDEVICE_TYPE_D3D11VA).Key;
                if (c == 3)
                {
                    c = availableHWDecoders.First().Key;
                }
                Console.WriteLine($"Selected [{c}]");
                var key2 = 4;
                // Since key2 is 4 and not 0, entry 4 is looked up; if it is absent, TryGetValue
                // leaves HWtype at its default, which is AV_HWDEVICE_TYPE_NONE.
                availableHWDecoders.TryGetValue(key2 == 0 ? c : key2, out HWtype);
            }
        }


        /// <summary>
        /// Maps a hardware device type to its pixel format: DXVA2 and D3D11VA both give NV12, and
        /// NONE or any unlisted type gives AV_PIX_FMT_NONE.
        /// </summary>
        static AVPixelFormat GetHWPixelFormat(AVHWDeviceType hWDevice)
        {
            switch (hWDevice)
            {
                case AVHWDeviceType.AV_HWDEVICE_TYPE_NONE:
                    return AVPixelFormat.AV_PIX_FMT_NONE;
                case AVHWDeviceType.AV_HWDEVICE_TYPE_VDPAU:
                    return AVPixelFormat.AV_PIX_FMT_VDPAU;
                case AVHWDeviceType.AV_HWDEVICE_TYPE_CUDA:
                    return AVPixelFormat.AV_PIX_FMT_CUDA;
                case AVHWDeviceType.AV_HWDEVICE_TYPE_VAAPI:
                    return AVPixelFormat.AV_PIX_FMT_VAAPI;
                case AVHWDeviceType.AV_HWDEVICE_TYPE_DXVA2:
                    return AVPixelFormat.AV_PIX_FMT_NV12;
                case AVHWDeviceType.AV_HWDEVICE_TYPE_QSV:
                    return AVPixelFormat.AV_PIX_FMT_QSV;
                case AVHWDeviceType.AV_HWDEVICE_TYPE_VIDEOTOOLBOX:
                    return AVPixelFormat.AV_PIX_FMT_VIDEOTOOLBOX;
                case AVHWDeviceType.AV_HWDEVICE_TYPE_D3D11VA:
                    return AVPixelFormat.AV_PIX_FMT_NV12;
                case AVHWDeviceType.AV_HWDEVICE_TYPE_DRM:
                    return AVPixelFormat.AV_PIX_FMT_DRM_PRIME;
                case AVHWDeviceType.AV_HWDEVICE_TYPE_OPENCL:
                    return AVPixelFormat.AV_PIX_FMT_OPENCL;
                case AVHWDeviceType.AV_HWDEVICE_TYPE_MEDIACODEC:
                    return AVPixelFormat.AV_PIX_FMT_MEDIACODEC;
                default:
                    return AVPixelFormat.AV_PIX_FMT_NONE;
            }
        }
    }
}
