/*
 * Turns a model string reported by a device into a DeviceType, using DeviceType.None when nothing
 * is recognised. IsCalsavexOnvifDevice first runs the private classifier. That classifier sends
 * strings starting with "NVIP-" through DeviceTypeSupported.Dictionary and then through a long
 * ordered list of substring tests. After that, DeviceTypeSupported's series lookup may replace the
 * result when the model is not found in what GetTypeDeviceName returns for it. FindModelName
 * applies the same classification to each space-separated word of a longer text and returns the
 * first word that is recognised. No state is kept between calls, so results depend only on the
 * input, the order of the tests and DeviceTypeSupported's tables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Enums;

namespace Quasaren.Devices.OnvifDevice
{
    /// <summary>
    /// Has no fields and only static members, so calls can be made in any order and the same input
    /// against the same DeviceTypeSupported tables always gives the same answer.
    /// </summary>
    public static class CalsavexDevice
    {
        /// <summary>
        /// The fixed classifier always runs first, even when the series lookup ends up winning. A
        /// null model goes through it and comes back as None, because the series step below is
        /// skipped for null.
        /// </summary>
        public static DeviceType IsCalsavexOnvifDevice(string model)
        {
            // Runs first because its answer is both the fallback returned at the end and the type
            // whose recorded names are checked against the model just below.
            var oldGetModel = IsCalsavexOnvifDeviceOld(model);
            // The series lookup is consulted only when the model is not contained in what
            // GetTypeDeviceName returns for the classifier's result. A model that agrees with the
            // names recorded for its type keeps its classification with no second lookup. When the
            // classifier returned None, the check is made against the value for None.
            if (model != null && !DeviceTypeSupported.GetTypeDeviceName(oldGetModel).Contains(model))
            {
                var deviceType = DeviceTypeSupported.GetDeviceSeriesOfModel(model);
                // A series answer overrides the classifier only when it is not None. Otherwise the
                // classifier's result is returned below, and that result may itself be None.
                if (deviceType != DeviceType.None) return deviceType;
            }

            return oldGetModel;
        }
        
        /// <summary>
        /// Works in two stages and stops at the first stage that gives an answer: a dictionary
        /// lookup for models beginning with "NVIP-", then the ordered substring list. It returns
        /// None for null and for text that neither stage matches.
        /// </summary>
        private static DeviceType IsCalsavexOnvifDeviceOld(string model)
        {
            if (model != null)
            {
                // Only models with this exact, case-sensitive prefix use the dictionary. Any other
                // string, such as "nvip-..." or text with leading words, goes straight to the
                // fixed list.
                if (model.StartsWith("NVIP-"))
                {
                    DeviceType deviceType;

                    // Here the stored name must contain the whole reported model, not the other
                    // way round. A reported string longer than every stored name, for example one
                    // with an extra suffix, finds nothing here and is left to the fixed list,
                    // which tests the reverse direction. The query is deferred, so Count, Where
                    // and FirstOrDefault below each enumerate the dictionary again.
                    IEnumerable<KeyValuePair<DeviceType, string>> query = DeviceTypeSupported.Dictionary.Where(x => x.Value.Contains(model));
                    
                    // With several candidates, an exact match is preferred. For example, if the
                    // stored names "NVIP-2H-6201" and "NVIP-2H-6201-II" both contained the model
                    // "NVIP-2H-6201", only the first equals it and would be taken. With exactly
                    // one candidate, this block is skipped.
                    if (query.Count() > 1)
                    {
                        // If no candidate equals the model, FirstOrDefault gives a default pair.
                        // Its Key is the enum's zero value, which still has to pass the support
                        // and None checks below before it could be returned.
                        deviceType = query.Where(x => x.Value == model).FirstOrDefault().Key;

                        // A type is accepted only when Supported has an entry for it flagged true
                        // and the type is not None. A refused exact match does not end the search;
                        // the code goes on to the first candidate.
                        if (DeviceTypeSupported.Supported.Where(s => s.Key == deviceType && s.Value == true).ToList().Count > 0 && deviceType != DeviceType.None)
                        {
                            return deviceType;
                        }
                    }

                    // Reached with one candidate, with none, or when the exact match was refused.
                    // It takes whichever candidate the dictionary enumerates first, so with
                    // several partial matches the result follows the dictionary's order.
                    deviceType = query.FirstOrDefault().Key;

                    // If this candidate is also refused, the method does not return None. The
                    // model falls through to the substring tests below, so an "NVIP-" model
                    // unknown to the dictionary, or marked unsupported there, can still be
                    // classified.
                    if (DeviceTypeSupported.Supported.Where(s => s.Key == deviceType && s.Value == true).ToList().Count > 0 && deviceType != DeviceType.None)
                    {
                        return deviceType;
                    }
                }

                // All checks from here on are ordinal, case-sensitive substring tests, and the
                // first match wins. Any text containing "QUASAREN" is classed as a server before any
                // camera code is looked at.
                if (model.Contains("QUASAREN") || model.Contains("QuasarenServer")) return DeviceType.QuasarenServer;
                // One test may accept several spellings: here either the short code or an
                // alternative code selects the same type. Several types are also returned by more
                // than one test further down.
                if (model.Contains("NV103") || model.Contains("2C2011D")) return DeviceType.NV103;
                if (model.Contains("NV063") || model.Contains("2DN5001C")) return DeviceType.NV063;
                if (model.Contains("NV323") || model.Contains("2DN2001D")) return DeviceType.NV323;
                // Codes without the "NVIP-" prefix match wherever they appear, so they catch the
                // bare code, the prefixed model and longer strings that contain either.
                if (model.Contains("2DN3001H")) return DeviceType.NV069;
                if (model.Contains("2DN4001V")) return DeviceType.NV068;
                if (model.Contains("AMZ-1300") || model.Contains("3DN3010H")) return DeviceType.NV061;
                if (model.Contains("2DN5018CZ")) return DeviceType.NV067;
                // NVIP_5DN5001C is returned again later for "NVIP-5DN7000C-1P". Several of the
                // 7000-series tests likewise reuse types from earlier tests.
                if (model.Contains("5DN5001C-1P")) return DeviceType.NVIP_5DN5001C;
                if (model.Contains("2DN6020SD-2P")) return DeviceType.NVIP_2DN6020SD;
                if (model.Contains("5DN2021D")) return DeviceType.NVIP_5DN2021D;
                if (model.Contains("NVIP-2DN2001D/IR-2P/G")) return DeviceType.NVIP_2DN2001D_G;
                if (model.Contains("NVIP-2C5005CZ-P/GO")) return DeviceType.NV182;
                if (model.Contains("NVIP-2C2001D-P/GO")) return DeviceType.NV181;
                if (model.Contains("NVIP-3DN2010D")) return DeviceType.NV062;
                if (model.Contains("NVIP-3DN4010V")) return DeviceType.NV066;
                if (model.Contains("NVIP-2DN2002D")) return DeviceType.NVIP_2DN2002D;
                if (model.Contains("NVIP-5C2011D-P")) return DeviceType.NVIP_5C2011D;
                if (model.Contains("NVIP-2DN3002H/IR-2P")) return DeviceType.NV151;
                if (model.Contains("NVIP-2DN3003H/IR-2P")) return DeviceType.NVIP_2DN3003H;
                if (model.Contains("NVIP-2DN3004H/IR-2P")) return DeviceType.NVIP_2DN3004H;
                if (model.Contains("NVIP-5DN3001H/IRH-2P")) return DeviceType.NV154;
                if (model.Contains("NVIP-5DN4001V/IRH-2P")) return DeviceType.NVIP_5DN4001V;
                if (model.Contains("NVIP-5DN7000C-1P")) return DeviceType.NVIP_5DN5001C;
                if (model.Contains("NVIP-3DN7000C-1P")) return DeviceType.NV201;
                if (model.Contains("NVIP-3C7000D-P")) return DeviceType.NV214;
                if (model.Contains("NVIP-2DN7020SD-2P")) return DeviceType.NVIP_2DN6020SD;
                if (model.Contains("NVIP-2DN7018CZ-2P")) return DeviceType.NV067;
                if (model.Contains("NVIP-5C7000D-P")) return DeviceType.NVIP_5C2011D;
                if (model.Contains("NVIP-5DN7021D/IR-2P")) return DeviceType.NVIP_5DN2021D;
                if (model.Contains("NVIP-3DN7000V/IRH-2P")) return DeviceType.NV202;
                if (model.Contains("NVIP-3DN7020D/IR-2P")) return DeviceType.NV203;
                if (model.Contains("NVIP-2DN7120SD-2P")) return DeviceType.NV204;
                if (model.Contains("NVIP-3DN7500V/IRH-2P")) return DeviceType.NV205;
                if (model.Contains("NVIP-5DN7500V/IRH-2P")) return DeviceType.NV206;
                if (model.Contains("NVIP-3DN7560H/IRH-2P")) return DeviceType.NV207;
                if (model.Contains("NVIP-5DN7560H/IRH-2P")) return DeviceType.NV208;
                if (model.Contains("NVIP-3DN7540D/IRH-2P")) return DeviceType.NV209;
                if (model.Contains("NVIP-2DN7030SD-2P")) return DeviceType.NV210;
                if (model.Contains("NVIP-3DN7040H/IRH-2P")) return DeviceType.NV211;
                if (model.Contains("NVIP-3DN7540H/IRH-2P")) return DeviceType.NV212;
                if (model.Contains("NVIP-3C7520V-P")) return DeviceType.NV213;
                if (model.Contains("NVIP-3DN7030SD-2P")) return DeviceType.NV215;
                if (model.Contains("NVIP-6DN7000C-1P")) return DeviceType.NV217;
                if (model.Contains("NVIP-8DN7560H/IRH-2P")) return DeviceType.NV216;
                if (model.Contains("NVIP-12DN7560V/IRH-2P")) return DeviceType.NV223;
                if (model.Contains("NVIP-3DN7030SD/IRH-2P")) return DeviceType.NV224;
                if (model.Contains("NVIP-8DN7560V/IRH-2P")) return DeviceType.NV225;
                if (model.Contains("NVIP-4DN7540D/IR-2P")) return DeviceType.NV226;
                // Most codes in this block have a x001/x021 counterpart in the following block
                // that maps to the same type. For example, "NVIP-5DN5000D/IR-1P" and
                // "NVIP-5DN5001D/IR-1P" both give NV100.
                if (model.Contains("NVIP-5DN5000D/IR-1P")) return DeviceType.NV100;
                if (model.Contains("NVIP-3DN5000D/IR-1P")) return DeviceType.NV108;
                if (model.Contains("NVIP-2DN5000D/IR-1P")) return DeviceType.NVIP_2DN5000D;
                if (model.Contains("NVIP-5DN5000H/IR-1P")) return DeviceType.NV113;
                if (model.Contains("NVIP-3DN5000H/IR-1P")) return DeviceType.NV109;
                if (model.Contains("NVIP-2DN5000H/IR-1P")) return DeviceType.NV104;
                if (model.Contains("NVIP-5DN5020H/IR-1P")) return DeviceType.NV115;
                if (model.Contains("NVIP-3DN5020H/IR-1P")) return DeviceType.NV111;
                if (model.Contains("NVIP-2DN5020H/IR-1P")) return DeviceType.NV105;
                if (model.Contains("NVIP-5DN5040V/IR-1P")) return DeviceType.NV116;
                if (model.Contains("NVIP-3DN5040V/IR-1P")) return DeviceType.NV112;
                if (model.Contains("NVIP-2DN5040V/IR-1P")) return DeviceType.NV107;
                if (model.Contains("NVIP-2DN5000V/IR-1P")) return DeviceType.NV114;
                if (model.Contains("NVIP-3DN5000V/IR-1P")) return DeviceType.NV110;
                if (model.Contains("NVIP-2DN5020V/IR-1P")) return DeviceType.NV106;
                if (model.Contains("NVIP-1DN5000V/IR-1P")) return DeviceType.NV101;
                if (model.Contains("NVIP-1DN5000H/IR-1P")) return DeviceType.NV102;
                if (model.Contains("NVIP-4DN5002H/IRH-1P")) return DeviceType.NVIP_4DN5002H;
                if (model.Contains("NVIP-4DN5042V/IRH-2P")) return DeviceType.NVIP_4DN5042V;
                if (model.Contains("NVIP-5DN5001D/IR-1P")) return DeviceType.NV100;
                if (model.Contains("NVIP-3DN5001D/IR-1P")) return DeviceType.NV108;
                if (model.Contains("NVIP-2DN5001D/IR-1P")) return DeviceType.NVIP_2DN5000D;
                if (model.Contains("NVIP-5DN5001H/IR-1P")) return DeviceType.NV113;
                if (model.Contains("NVIP-3DN5001H/IR-1P")) return DeviceType.NV109;
                if (model.Contains("NVIP-2DN5001H/IR-1P")) return DeviceType.NV104;
                if (model.Contains("NVIP-5DN5021H/IRH-1P")) return DeviceType.NV115;
                if (model.Contains("NVIP-3DN5021H/IRH-1P")) return DeviceType.NV111;
                // The LPR code must stay before the next test, because its text contains
                // "NVIP-2DN5021H/IRH-1P". With the order reversed, an LPR model would be classed
                // as NV105.
                if (model.Contains("NVIP-2DN5021H/IRH-1P/LPR")) return DeviceType.NVIP_2DN5021H_LPR;
                if (model.Contains("NVIP-2DN5021H/IRH-1P")) return DeviceType.NV105;
                if (model.Contains("NVIP-5DN5041V/IRH-1P")) return DeviceType.NV116;
                if (model.Contains("NVIP-3DN5041V/IRH-1P")) return DeviceType.NV112;
                if (model.Contains("NVIP-2DN5041V/IRH-1P")) return DeviceType.NV107;
                if (model.Contains("NVIP-2DN5001V/IRH-1P")) return DeviceType.NV114;
                if (model.Contains("NVIP-3DN5001V/IRH-1P")) return DeviceType.NV110;
                if (model.Contains("NVIP-2DN5021V/IR-1P")) return DeviceType.NV106;
                if (model.Contains("NVIP-1DN5001V/IRH-1P")) return DeviceType.NV101;
                if (model.Contains("NVIP-1DN5001H/IRH-1P")) return DeviceType.NV102;
                if (model.Contains("NVIP-2DN5022SD/IRH-2")) return DeviceType.NVIP_2DN5022SD;
                if (model.Contains("NVIP-2DN5022SD/IRH-2P")) return DeviceType.NVIP_2DN5022SD;
                if (model.Contains("NVIP-6DN5060V/IRH-2P")) return DeviceType.NVIP_6DN5060V;
                if (model.Contains("NVIP-2DN5020SD/IRH-2")) return DeviceType.NVIP_2DN5020SD;
                if (model.Contains("NVIP-2DN5002V/IRH-1P")) return DeviceType.NVIP_2DN5002V;
                // NV131 and NV132 are also returned for the "/DPT-1" codes near the end of the
                // list, so both suffix families share a type.
                if (model.Contains("NVIP-2DN5022DPT-2")) return DeviceType.NV131;
                if (model.Contains("NVIP-T51/DPT-2")) return DeviceType.NV132;
                // Unprefixed, so "NVIP-12DN5060V" and any longer model containing this code also
                // end here.
                if (model.Contains("12DN5060V")) return DeviceType.NVIP_12DN5060V;
                // The "-II" codes come before the plain codes further down, which are substrings
                // of them. For example, "NVIP-1DN3020V-II" stops here as NV168 instead of reaching
                // the "NVIP-1DN3020V" test and NV122.
                if (model.Contains("NVIP-1DN3040V-II")) return DeviceType.NV161;
                if (model.Contains("NVIP-1DN3020V-II")) return DeviceType.NV168;
                if (model.Contains("NVIP-1DN3000V-II")) return DeviceType.NV158;
                if (model.Contains("NVIP-1DN3020H-II")) return DeviceType.NV159;
                if (model.Contains("NVIP-1DN3000H-II")) return DeviceType.NV145;
                if (model.Contains("NVIP-1DN3001V-II")) return DeviceType.NV160;
                if (model.Contains("NVIP-3DN3011H")) return DeviceType.NV152;
                if (model.Contains("NVIP-3DN3012H")) return DeviceType.NV153;
                if (model.Contains("NVIP-3DN3012V")) return DeviceType.NV155;
                if (model.Contains("NVIP-3DN3013V")) return DeviceType.NV156;
                if (model.Contains("NVIP-3DN3014V")) return DeviceType.NV157;
                if (model.Contains("NVIP-1DN3020V")) return DeviceType.NV122;
                if (model.Contains("NVIP-1DN3040V")) return DeviceType.NV123;
                if (model.Contains("NVIP-1DN3000H")) return DeviceType.NV120;
                if (model.Contains("NVIP-1DN3020H")) return DeviceType.NV121;
                if (model.Contains("NVIP-2DN3020V")) return DeviceType.NV126;
                if (model.Contains("NVIP-2DN3040V")) return DeviceType.NV127;
                if (model.Contains("NVIP-2DN3000H")) return DeviceType.NV124;
                if (model.Contains("NVIP-2DN3020H")) return DeviceType.NV125;
                if (model.Contains("NVIP-1DN3000V")) return DeviceType.NV128;
                if (model.Contains("NVIP-1DN3001V")) return DeviceType.NV129;
                if (model.Contains("NVIP-2DN3000V")) return DeviceType.NV137;
                if (model.Contains("NVIP-2DN3001V")) return DeviceType.NV138;
                if (model.Contains("NVIP-1DN3040H")) return DeviceType.NV136;
                if (model.Contains("NVIP-3DN3050H")) return DeviceType.NV139;
                if (model.Contains("NVIP-3DN3051H")) return DeviceType.NV141;
                if (model.Contains("NVIP-3DN3050V")) return DeviceType.NV140;
                if (model.Contains("NVIP-3DN3051V")) return DeviceType.NV142;
                if (model.Contains("NVIP-3DN3052V")) return DeviceType.NV143;
                if (model.Contains("NVIP-3DN3052H")) return DeviceType.NV144;
                if (model.Contains("NVIP-4DN3060H")) return DeviceType.NV169;
                if (model.Contains("NVIP-4DN3060V")) return DeviceType.NV170;
                if (model.Contains("NVIP-4DN3061H")) return DeviceType.NV171;
                if (model.Contains("NVIP-4DN3061V")) return DeviceType.NV172;
                if (model.Contains("NVIP-4DN3062V")) return DeviceType.NV173;
                if (model.Contains("NVIP-2DN3000C")) return DeviceType.NV179;
                if (model.Contains("NVIP-2DN3030V")) return DeviceType.NV184;
                // The longer "-II" form is tested before the plain "NVIP-2DN3030H". So
                // "NVIP-2DN3030H/IR-1P-II" gives NVIP_2DN3030H_II rather than NV180. The 2DN3031V
                // and 2DN3031H pairs below follow the same order.
                if (model.Contains("2DN3030H/IR-1P-II")) return DeviceType.NVIP_2DN3030H_II;
                if (model.Contains("NVIP-2DN3030H")) return DeviceType.NV180;
                if (model.Contains("2DN3031V/IR-1P-II")) return DeviceType.NVIP_2DN3031V_II;
                if (model.Contains("NVIP-2DN3031V")) return DeviceType.NV185;
                if (model.Contains("2DN3031H/IR-1P-II")) return DeviceType.NV200;
                if (model.Contains("NVIP-2DN3031H")) return DeviceType.NVIP_2DN3031H;
                if (model.Contains("NVIP-2DN3032V")) return DeviceType.NV186;
                if (model.Contains("NVIP-3DN3053H")) return DeviceType.NV187;
                if (model.Contains("NVIP-4DN3511H")) return DeviceType.NV195;
                if (model.Contains("NVIP-4DN3512H")) return DeviceType.NV196;
                if (model.Contains("NVIP-4DN3513V")) return DeviceType.NV197;
                if (model.Contains("NVIP-4DN3514V")) return DeviceType.NV198;
                if (model.Contains("NVIP-5DN3512H")) return DeviceType.NVIP_5DN3512H;
                if (model.Contains("NVIP-5DN3512V")) return DeviceType.NVIP_5DN3512V;
                if (model.Contains("NVIP-2DN7460H/IRH-2P")) return DeviceType.NV218;
                if (model.Contains("NVIP-2DN7400C-1P")) return DeviceType.NV219;
                if (model.Contains("NVIP-4DN7000C-1P")) return DeviceType.NV220;
                if (model.Contains("NVIP-12DN7021V")) return DeviceType.NV221;
                if (model.Contains("NVIP-12DN7023V")) return DeviceType.NV222;
                if (model.Contains("NVIP-T500XH-1P")) return DeviceType.NV118;
                if (model.Contains("NVIP-6DN5021H/IRH-1P")) return DeviceType.NV117;
                if (model.Contains("NVIP-6DN5022H")) return DeviceType.NV119;
                // From here on, many codes are tested without a prefix, so they match whatever
                // text surrounds them. A string can only reach these tests if it matched none of
                // the earlier ones.
                if (model.Contains("2DN5120SD")) return DeviceType.NVIP_2DN5120SD;
                if (model.Contains("3DN5030SD")) return DeviceType.NVIP_3DN5030SD;
                if (model.Contains("4DN5002V")) return DeviceType.NVIP_4DN5002V;
                if (model.Contains("2C5000ATM")) return DeviceType.NVIP_2C5000ATM;
                if (model.Contains("2DN3033V")) return DeviceType.NV2DN3033V;
                if (model.Contains("NVIP-2DN3033V")) return DeviceType.NVIP_2DN3033V;
                if (model.Contains("NVIP-2DN3034V")) return DeviceType.NVIP_2DN3034V;
                if (model.Contains("NVIP-1DN3030H")) return DeviceType.NVIP_1DN3030H;
                if (model.Contains("NVIP-1DN3031H")) return DeviceType.NVIP_1DN3031H;
                if (model.Contains("NVIP-1DN3031V")) return DeviceType.NVIP_1DN3031V;
                if (model.Contains("NVIP-1DN3032V")) return DeviceType.NVIP_1DN3032V;
                if (model.Contains("NVIP-1DN3033V")) return DeviceType.NVIP_1DN3033V;
                // The "/IR-1P" form comes before the bare "NVIP-1DN3034V", which it contains.
                // Swapping the two lines would send these models to NVIP_1DN3034V instead of
                // NV401.
                if (model.Contains("NVIP-1DN3034V/IR-1P")) return DeviceType.NV401;
                if (model.Contains("NVIP-1DN3034V")) return DeviceType.NVIP_1DN3034V;
                if (model.Contains("NVIP-4DN3513H")) return DeviceType.NVIP_4DN3513H;
                if (model.Contains("4DN3500C")) return DeviceType.NVIP_4DN3500C;
                if (model.Contains("NVIP-3DN3552H")) return DeviceType.NVIP_3DN3552H;
                if (model.Contains("NVIP-4DN3515V")) return DeviceType.NVIP_4DN3515V;
                if (model.Contains("NVIP-8DN3512V")) return DeviceType.NVIP_8DN3512V;
                if (model.Contains("8DN3512H")) return DeviceType.NVIP_8DN3512H;
                if (model.Contains("2DN3034V")) return DeviceType.NV2DN3034V;
                if (model.Contains("2DN3036V")) return DeviceType.NVIP_2DN3036V;
                if (model.Contains("2DN3038D")) return DeviceType.NVIP_2DN3038D;
                if (model.Contains("4DN3516D")) return DeviceType.NVIP_4DN3516D;
                if (model.Contains("2DN3037V")) return DeviceType.NVIP_2DN3037V;
                if (model.Contains("4DN3517V")) return DeviceType.NVIP_4DN3517V;
                if (model.Contains("4DN3552AH")) return DeviceType.NVIP_4DN3552AH;
                if (model.Contains("2DN3036H")) return DeviceType.NV199;
                if (model.Contains("3DN3520SD")) return DeviceType.NV3DN3520SD;
                if (model.Contains("2DN3031AH")) return DeviceType.NVIP_2DN3031AH;
                if (model.Contains("2DN3032AV")) return DeviceType.NVIP_2DN3032AV;
                if (model.Contains("2DN3034AV")) return DeviceType.NVIP_2DN3034AV;
                if (model.Contains("NVIP-4DN3500C-2P-II")) return DeviceType.NVIP_4DN3500C_II;
                if (model.Contains("NVIP-2DN9001C-2P")) return DeviceType.NVIP_2DN9001C;
                if (model.Contains("NVIP-5DN3611H")) return DeviceType.NVIP_5DN3611H;
                // Has no suffix, so every model that contains this code, whatever follows it, is
                // classed as NVIP_5DN3615.
                if (model.Contains("NVIP-5DN3615")) return DeviceType.NVIP_5DN3615;
                if (model.Contains("2DN3130H")) return DeviceType.NVIP_2DN3130H;
                if (model.Contains("5DN3614V")) return DeviceType.NVIP_5DN3614V;
                if (model.Contains("2DN3131H")) return DeviceType.NVIP_2DN3131H;
                if (model.Contains("2DN3133V")) return DeviceType.NVIP_2DN3133V;
                if (model.Contains("NVIP-3DN3520SD")) return DeviceType.NVIP_3DN3520SD;
                if (model.Contains("2DN3134V")) return DeviceType.NV301;
                if (model.Contains("3DN3630SD")) return DeviceType.NV302;
                if (model.Contains("5DN3613V")) return DeviceType.NV303;
                if (model.Contains("5DN3612H")) return DeviceType.NV304;
                if (model.Contains("5DN3613AH")) return DeviceType.NV305;
                if (model.Contains("5DN3600C")) return DeviceType.NV306;
                // The 940IR variant is tested before the bare "6DN3618V", which it contains.
                // Reversed, it would be classed as NV381.
                if (model.Contains("NVIP-6DN3618V/940IR-1P")) return DeviceType.NV382;
                if (model.Contains("6DN3618V")) return DeviceType.NV381;
                if (model.Contains("6F-6301")) return DeviceType.NV383;
                if (model.Contains("3SD-6300")) return DeviceType.NV308;
                if (model.Contains("NVIP-2DN5022/DPT-1")) return DeviceType.NV131;
                if (model.Contains("NVIP-T5X/DPT-1")) return DeviceType.NV132;
                // Only the upper-case word matches. It gives the generic NVIP type, and only when
                // none of the camera codes above matched first.
                if (model.Contains("UNKNOWN")) return DeviceType.NVIP;
                if (model.Contains("NVIP-2H-4201/PIR")) return DeviceType.NV402;
                if (model.Contains("NVIP-2VE-4201/PIR")) return DeviceType.NV403;
                if (model.Contains("NVIP-4H-4201")) return DeviceType.NV404;
                // The "M" model is tested before "NVIP-4VE-4202", which it contains. So
                // "NVIP-4VE-4202M" gives NV406, not NV405.
                if (model.Contains("NVIP-4VE-4202M")) return DeviceType.NV406;
                if (model.Contains("NVIP-4VE-4202")) return DeviceType.NV405;
                if (model.Contains("NVIP-2H-4412M/F")) return DeviceType.NV407;
                if (model.Contains("NVIP-2H-4201")) return DeviceType.NV408;
                if (model.Contains("NVIP-2VE-4201")) return DeviceType.NV409;
                if (model.Contains("NVIP-5H-4201")) return DeviceType.NV410;
                if (model.Contains("NVIP-5VE-4201")) return DeviceType.NV411;
                // These "M" forms precede the plain "NVIP-5H-4202" and "NVIP-5VE-4202" tests
                // further down. Moving those plain tests above them would turn NV412 and NV413
                // into NV418 and NV419.
                if (model.Contains("NVIP-5H-4202M")) return DeviceType.NV412;
                if (model.Contains("NVIP-5VE-4202M")) return DeviceType.NV413;
                // Accepts the code with or without the hyphen after "ATM".
                if (model.Contains("NVIP-2ATM-4401") || model.Contains("NVIP-2ATM4401")) return DeviceType.NV414;
                if (model.Contains("NVIP-2V-4202")) return DeviceType.NV415;
                if (model.Contains("NVIP-5H-4402/F")) return DeviceType.NV416;
                if (model.Contains("NVIP-5VE-4402/F")) return DeviceType.NV417;
                if (model.Contains("NVIP-5H-4202")) return DeviceType.NV418;
                if (model.Contains("NVIP-5VE-4202")) return DeviceType.NV419;
                if (model.Contains("NVIP-2Q-4201/PIR/W")) return DeviceType.NV420;
                if (model.Contains("NVIP-5H-4231")) return DeviceType.NV421;
                if (model.Contains("NVIP-5H-4232M")) return DeviceType.NV422;
                if (model.Contains("NVIP-5VE-4231")) return DeviceType.NV423;
                if (model.Contains("NVIP-5VE-4232")) return DeviceType.NV424;
                if (model.Contains("NVIP-5F-4301")) return DeviceType.NV601;
                if (model.Contains("NVIP-4DN2001H")) return DeviceType.NV701;
                if (model.Contains("NVIP-4DN2001V")) return DeviceType.NV702;
                if (model.Contains("NVIP-4DN2002H")) return DeviceType.NV703;
                if (model.Contains("NVIP-4DN2002V")) return DeviceType.NV704;
                if (model.Contains("NVIP-4DN2004H")) return DeviceType.NV705;
                if (model.Contains("NVIP-4DN2004V")) return DeviceType.NV706;
                if (model.Contains("NVIP-5DN2004H")) return DeviceType.NV707;
                if (model.Contains("NVIP-2DN2006V")) return DeviceType.NV708;
                if (model.Contains("NVIP-2DN2006H")) return DeviceType.NV709;
                if (model.Contains("NVIP-2DN2101H")) return DeviceType.NV710;
                if (model.Contains("NVIP-2DN2101V")) return DeviceType.NV711;
                if (model.Contains("NVIP-2DN2016AH")) return DeviceType.NV712;
                if (model.Contains("5DN2008V")) return DeviceType.NV801;
                if (model.Contains("9DN2018V")) return DeviceType.NV802;
                if (model.Contains("9F-4301")) return DeviceType.NV803;
                if (model.Contains("NVIP-5H-6412M/F")) return DeviceType.NV901;
                if (model.Contains("NVIP-5H-6422M/F")) return DeviceType.NV902;
                if (model.Contains("NVIP-5VE-6402M/F")) return DeviceType.NV903;
                if (model.Contains("NVIP-5VE-6401/F")) return DeviceType.NV904;
                if (model.Contains("NVIP-2D-6402")) return DeviceType.NV905;
                // The "-II" variants come before the plain 6201/6202 codes, which are substrings
                // of them. For example, "NVIP-2H-6201-II" gives NV942 rather than NV906.
                if (model.Contains("NVIP-2H-6201-II")) return DeviceType.NV942;
                if (model.Contains("NVIP-2H-6202-II")) return DeviceType.NV943;
                if (model.Contains("NVIP-2VE-6201-II")) return DeviceType.NV944;
                if (model.Contains("NVIP-2VE-6202-II")) return DeviceType.NV945;
                if (model.Contains("NVIP-2H-6201")) return DeviceType.NV906;
                if (model.Contains("NVIP-2H-6202")) return DeviceType.NV907;
                if (model.Contains("NVIP-2VE-6201")) return DeviceType.NV908;
                if (model.Contains("NVIP-2VE-6202")) return DeviceType.NV909;
                if (model.Contains("NVIP-4V-6201")) return DeviceType.NV910;
                if (model.Contains("NVIP-4H-6202M")) return DeviceType.NV911;
                if (model.Contains("NVIP-5H-6401/F")) return DeviceType.NV912;
                if (model.Contains("NVIP-5V-6401/F")) return DeviceType.NV913;
                if (model.Contains("NVIP-8H-6402M/F")) return DeviceType.NV914;
                if (model.Contains("NVIP-2H-6401")) return DeviceType.NV915;
                if (model.Contains("NVIP-2H-6402M")) return DeviceType.NV916;
                if (model.Contains("NVIP-2VE-6402M")) return DeviceType.NV917;
                if (model.Contains("NVIP-2V-6411")) return DeviceType.NV918;
                if (model.Contains("NVIP-2V-6402M")) return DeviceType.NV919;
                if (model.Contains("NVIP-2VE-6401")) return DeviceType.NV920;
                if (model.Contains("NVIP-2V-6401")) return DeviceType.NV921;
                if (model.Contains("NVIP-3SD-6200/20")) return DeviceType.NV922;
                if (model.Contains("NVIP-5C-6400")) return DeviceType.NV923;
                if (model.Contains("NVIP-5H-6402/F")) return DeviceType.NV924;
                if (model.Contains("NVIP-5H-6402M/F")) return DeviceType.NV925;
                if (model.Contains("NVIP-5V-6402/F")) return DeviceType.NV926;
                if (model.Contains("NVIP-5V-6402M/F")) return DeviceType.NV927;
                if (model.Contains("NVIP-8V-6402M/F")) return DeviceType.NV928;
                if (model.Contains("NVIP-2H-6601")) return DeviceType.NV929;
                if (model.Contains("NVIP-2VE-6601")) return DeviceType.NV930;
                // The "M" forms are checked before the plain "NVIP-2H-6602" and "NVIP-2VE-6602".
                // So "NVIP-2H-6602M" gives NV933, while "NVIP-2H-6602" alone gives NV931.
                if (model.Contains("NVIP-2H-6602M")) return DeviceType.NV933;
                if (model.Contains("NVIP-2VE-6602M")) return DeviceType.NV934;
                if (model.Contains("NVIP-2H-6602")) return DeviceType.NV931;
                if (model.Contains("NVIP-2VE-6602")) return DeviceType.NV932;
                if (model.Contains("NVIP-5H-6201")) return DeviceType.NV935;
                // Same ordering rule: "NVIP-5H-6202M" must precede "NVIP-5H-6202", and likewise
                // for the 5VE pair below.
                if (model.Contains("NVIP-5H-6202M")) return DeviceType.NV937;
                if (model.Contains("NVIP-5H-6202")) return DeviceType.NV936;
                if (model.Contains("NVIP-5VE-6201")) return DeviceType.NV938;
                if (model.Contains("NVIP-5VE-6202M")) return DeviceType.NV940;
                if (model.Contains("NVIP-5VE-6202")) return DeviceType.NV939;
                if (model.Contains("NVIP-6H-6922M/F-PRO")) return DeviceType.NV941;
                if (model.Contains("NVIP-2Q-6101/PIR/W")) return DeviceType.NV946;
                if (model.Contains("NVIP-2SD-6100/20/F")) return DeviceType.NV947;
                if (model.Contains("NVIP-2VE-6501/F")) return DeviceType.NV948;
                if (model.Contains("NVIP-2VE-6502M/F")) return DeviceType.NV949;
                if (model.Contains("NVIP-2H-6502M/F")) return DeviceType.NV950;
                if (model.Contains("NVIP-2H-6511/F")) return DeviceType.NV951;
                if (model.Contains("KDH-KZ6000FR-IP")) return DeviceType.NV952;
                if (model.Contains("NVIP-5DN3625AV/940IR-1P")) return DeviceType.NV307;
                if (model.Contains("NVIP-4C-6500/F")) return DeviceType.NV953;
                if (model.Contains("NVIP-4H-6511/F")) return DeviceType.NV954;
                if (model.Contains("NVIP-4H-6502M/F")) return DeviceType.NV955;
                if (model.Contains("NVIP-4H-6522M/F")) return DeviceType.NV956;
                if (model.Contains("NVIP-4H-6532M/F")) return DeviceType.NV957;
                if (model.Contains("NVIP-4H-6711/FWLAD")) return DeviceType.NV961;
                if (model.Contains("NVIP-4V-6511/F")) return DeviceType.NV960;
                if (model.Contains("NVIP-4VE-6502M/F")) return DeviceType.NV970;
                if (model.Contains("NVIP-4VE-6501/F")) return DeviceType.NV971;
                if (model.Contains("NVIP-8H-6522M/F")) return DeviceType.NV972;
                if (model.Contains("NVIP-8VE-6502M/F")) return DeviceType.NV973;
                if (model.Contains("NVIP-2D-6502/F")) return DeviceType.NV974;
                if (model.Contains("NVIP-2H-6732M/LPR")) return DeviceType.NV975;
                if (model.Contains("NVIP-5H-6502M/F")) return DeviceType.NV976;
                if (model.Contains("NVIP-5H-6522M/F")) return DeviceType.NV977;
                if (model.Contains("NVIP-5VE-6502M/F")) return DeviceType.NV978;
                if (model.Contains("NVIP-5V-6502M/F")) return DeviceType.NV979;
                if (model.Contains("NVIP-4SD-6540/25/F")) return DeviceType.NV980;
                if (model.Contains("NVIP-2V-6501/F")) return DeviceType.NV981;
                if (model.Contains("NVIP-2H-6231")) return DeviceType.NV982;
                if (model.Contains("NVIP-2SD-6540/25/F")) return DeviceType.NV983;
                if (model.Contains("NVIP-2V-6502M/F")) return DeviceType.NV984;
                if (model.Contains("NVIP-2VE-6231")) return DeviceType.NV985;
                if (model.Contains("2DN2016AHIRv2")) return DeviceType.NV6000;
                // Codes in the 8000 range map to types numbered 8001 and above, and they follow
                // the same first-match order as the rest of the list.
                if (model.Contains("NVIP-4H-8002M")) return DeviceType.NV8001;
                if (model.Contains("NVIP-4V-8002M")) return DeviceType.NV8002;
                if (model.Contains("NVIP-3SD-8200/30")) return DeviceType.NV8003;
                if (model.Contains("NVIP-2H-8002M/LPR")) return DeviceType.NV8004;
                if (model.Contains("NVIP-H-8001/T")) return DeviceType.NV8005;
                if (model.Contains("NVIP-H-8011/T")) return DeviceType.NV8006;
                if (model.Contains("NVIP-H-8021/T")) return DeviceType.NV8007;
                if (model.Contains("NVIP-H-8031/T")) return DeviceType.NV8008;
                if (model.Contains("NVIP-H-8041/T")) return DeviceType.NV8009;
                if (model.Contains("NVIP-2H-8912M/TS")) return DeviceType.NV8010;
                if (model.Contains("NVIP-H-8501/T")) return DeviceType.NV8011;
                if (model.Contains("NVIP-H-8511/T")) return DeviceType.NV8012;
                if (model.Contains("NVIP-H-8521/T")) return DeviceType.NV8013;
                if (model.Contains("NVIP-H-8531/T")) return DeviceType.NV8014;
                if (model.Contains("NVIP-H-8541/T")) return DeviceType.NV8015;
                if (model.Contains("NVIP-12F-8001")) return DeviceType.NV8081;
                // Recorder families are matched by prefix, not substring. So "NVR-6" inside other
                // text does not count, and these two tests are the last chance before None.
                if (model.StartsWith("NVR-6")) return DeviceType.NVR6;
                if (model.StartsWith("NHDR-6")) return DeviceType.NHDR6;
            }
            // Reached for null and for text matching no test. An "NVIP-" model that the dictionary
            // refused and that contains none of the listed codes also ends here.
            return DeviceType.None;
        }

        /// <summary>
        /// Searches free text for a recognised model and returns the matching word itself, not its
        /// type. Each word goes through the full IsCalsavexOnvifDevice path, so the dictionary
        /// step, the fixed list and the series lookup all apply to it.
        /// </summary>
        public static string FindModelName(string info)
        {
            // Splits on single space characters only, so a model that contains a space can never
            // be returned whole. A null info throws here. Tokens keep any punctuation attached to
            // them.
            var tmp = info.Split(' ');
            // A token with trailing punctuation is still recognised. For example, "NVIP-2H-6201,"
            // contains "NVIP-2H-6201", so at least the fixed list gives a non-None type, and the
            // token is returned with the comma still attached.
            foreach (var t in tmp)
            {
                // The earliest recognised token wins. A word such as "QUASAREN" appearing before the
                // real model will be returned instead of it, because of the server check in the
                // fixed list.
                if (IsCalsavexOnvifDevice(t) != DeviceType.None) return t;
            }
            // Null when no word is recognised. Callers must handle this before using the result as
            // a model name.
            return null;
        }
    }
}
