/*
 * Holds the scope acquisition settings for up to eight channels: each channel's input type, scale,
 * inversion and coupling, plus time base, XY sampling, trigger, acquisition and display options.
 * It keeps these settings consistent with each other and with the acquisition controller. The
 * constructor attaches OnSettingsChanged to each named setting. Each change goes first to
 * WriteSetting, which sends that one value to the controller fetched from the module's factory,
 * then through a cascade that adjusts dependent settings, and last to UpdateReadOnly, which locks
 * or unlocks settings and may force the acquisition mode back to Sample. Settings are reached
 * through the base indexer by property-name strings, so those strings must match the property
 * names exactly. SetModule9063Index should run before WriteSetting, Write, Refresh or
 * InterruptAcq, because each of them fetches the controller with that index.
 */
using System;
using System.Collections.Generic;

using System.ComponentModel;

using System.Reflection;

using RaltaLia.Settings;
using RaltaLia.AcqInterfaces;
using RaltaLia.LVDacEms.LVEmsCommon;

using Ac = RaltaLia.AcqInterfaces;

using LVEc = RaltaLia.LVDacEms.LVEmsCommon;

namespace RaltaLia.LVDacEms.TallaRel
{
    /// <summary>
    /// Classe regroupant les différents paramètres de l'appli
    /// </summary>
    public class TallaRelNewSettings : Setting
    {
        #region Enumérations
        /// <summary>
        /// Echelles verticales disponibles
        /// </summary>
        public enum ScaleVert
        {
            /// <summary>
            /// Members have no explicit values, so each takes its position starting at None = 0,
            /// and inserting a member shifts every later value. GetScale matches members by name,
            /// not by number, so its results are not affected by reordering. Each member is tagged
            /// with the same resource name and its own key; the shown code uses the key only
            /// through this attribute.
            /// </summary>
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_80")] None,
            /// <summary>
            /// For the volt members GetScale returns 1000 times the number in the name. For
            /// example, _01_V gives 100, which becomes 0.1 once OnSettingsChanged divides by 1000,
            /// and _2_V gives 2000, which becomes 2.
            /// </summary>
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_502")] _01_V,
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_503")] _02_V,
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_504")] _05_V,
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_505")] _1_V,
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_300")] _2_V,
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_301")] _5_V,
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_302")] _10_V,
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_303")] _20_V,
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_304")] _50_V,
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_305")] _100_V,
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_306")] _200_V,
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_571")] _500_V,
            /// <summary>
            /// For the current members GetScale returns the milliamp figure as written, so _500_mA
            /// gives 500, and dividing by 1000 in OnSettingsChanged turns it into 0.5.
            /// </summary>
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_307")] _50_mA,
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_308")] _100_mA,
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_309")] _200_mA,
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_310")] _500_mA,
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_311")] _1000_mA,
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_312")] _2000_mA,
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_313")] _5000_mA,
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "ScaleCurrent10A")] _10000_mA,
            /// <summary>
            /// For the watt members GetScale returns 1000 times the number in the name, so _5_W
            /// gives 5000 and ScaleValChN becomes 5.
            /// </summary>
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_314")] _5_W,
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_315")] _10_W,
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_316")] _20_W,
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_317")] _50_W,
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_318")] _100_W,
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_319")] _200_W,
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_320")] _500_W,
            /// <summary>
            /// For these members GetScale returns the number as written, so _10_mhp gives 10, and
            /// the division by 1000 leaves 0.01. They are offered only for the POWER_PM input type
            /// in ChangeScaleList.
            /// </summary>
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_530")] _10_mhp,
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_531")] _20_mhp,
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_532")] _50_mhp,
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_533")] _100_mhp,
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_534")] _200_mhp,
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_535")] _500_mhp,
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_536")] _1000_mhp,
            /// <summary>
            /// For the mNm members GetScale returns the number as written: _50_mNm gives 50, which
            /// becomes 0.05 after the division. _50_mNm is reachable only through the console
            /// torque types, while TORQUE starts at _100_mNm.
            /// </summary>
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_507")] _50_mNm,
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_321")] _100_mNm,
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_322")] _200_mNm,
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_323")] _500_mNm,
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_324")] _1000_mNm,
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_325")] _2000_mNm,
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_326")] _5000_mNm,
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_327")] _10000_mNm,
            /// <summary>
            /// For _05_lbfin GetScale returns 500. For each _mlbfin member it returns 1000 times
            /// the number, so _1_mlbfin gives 1000 and _100_mlbfin gives 100000. ChangeScaleList
            /// uses these members only for TORQUE_LBFIN and TORQUE_AI_LBFIN.
            /// </summary>
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_544")] _05_lbfin,
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_537")] _1_mlbfin,
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_538")] _2_mlbfin,
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_539")] _5_mlbfin,
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_540")] _10_mlbfin,
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_541")] _20_mlbfin,
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_542")] _50_mlbfin,
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_543")] _100_mlbfin,
            /// <summary>
            /// For the speed members GetScale returns 1000 times the number in the name, so
            /// _20_rmin gives 20000 and ScaleValChN becomes 20. _5000_rmin is offered only to the
            /// console speed types.
            /// </summary>
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_328")] _20_rmin,
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_329")] _50_rmin,
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_330")] _100_rmin,
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_331")] _200_rmin,
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_332")] _500_rmin,
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_333")] _1000_rmin,
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_334")] _2000_rmin,
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_508")] _5000_rmin,
            /// <summary>
            /// For the hertz members GetScale returns 1000 times the number in the name, so _2_hz
            /// gives 2000 and the scale value becomes 2. These members are used only by the
            /// FREQUENCY_AI list.
            /// </summary>
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_509")] _2_hz,
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_510")] _5_hz,
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_511")] _10_hz,
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_512")] _20_hz,
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_513")] _50_hz,
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_514")] _100_hz,
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_515")] _200_hz,
            /// <summary>
            /// For the percent members GetScale returns 1000 times the number in the name, so
            /// _1_percent gives 1000. These members are used only by the RATIO_AI list.
            /// </summary>
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_516")] _1_percent,
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_517")] _2_percent,
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_518")] _5_percent,
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_519")] _10_percent,
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_520")] _20_percent,
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_521")] _50_percent,
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_522")] _100_percent,
            /// <summary>
            /// For the degree members GetScale returns 1000 times the number in the name, so _2_deg
            /// gives 2000. These members are used only by the PHASEANGLE_AI list.
            /// </summary>
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_523")] _2_deg,
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_524")] _5_deg,
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_525")] _10_deg,
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_526")] _20_deg,
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_527")] _50_deg,
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_528")] _100_deg,
            [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_529")] _200_deg
        };


        /// <summary>
        /// Types de base de temps disponibles
        /// </summary>
        public enum TimeBaseEnum { [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "TimeBase100u")] _100_us = 100,
                                   /// <summary>
                                   /// Each value is the step in microseconds, as the names read:
                                   /// _100_us = 100 and _1_ms = 1000. WriteSetting and Write
                                   /// multiply the value by 20 and divide by 1E6, UpdateReadOnly
                                   /// compares the raw number with _2_ms = 2000, and
                                   /// SynchronizeSampling pairs each member with an XY sampling
                                   /// value twenty times larger. Renumbering a member therefore
                                   /// changes what the controller receives.
                                   /// </summary>
                                   [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_56")] _200_us = 200,
                                   [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_57")] _500_us = 500,
                                   [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_58")] _1_ms = 1000,
                                   [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_59")] _2_ms = 2000,
                                   [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_60")] _5_ms = 5000,
                                   [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_61")] _10_ms = 10000,
                                   [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_62")] _20_ms = 20000,
                                   [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_63")] _50_ms = 50000,
                                   [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_64")] _100_ms = 100000,
                                   [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_65")] _200_ms = 200000,
                                   [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_66")] _500_ms = 500000,
                                   [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_67")] _1_s = 1000000,
                                   [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_68")] _2_s = 2000000,
                                   [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_69")] _5_s = 5000000,
                                   [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_70")] _10_s = 10000000 }

        /// <summary>
        /// Sources de déclenchement
        /// </summary>
        public enum SourceEnum { [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_500")] Ch1,
                                 /// <summary>
                                 /// The channels take 0 to 7 by position, Ext takes 8 and M1 takes
                                 /// 9. WriteSetting and Write cast the value to int for
                                 /// SetScopeTrigSource, so this order is exactly what the
                                 /// controller receives. Neither list built by UpdateTrigSource
                                 /// offers M1.
                                 /// </summary>
                                 [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_501")] Ch2,
                                 [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_336")] Ch3,
                                 [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_337")] Ch4,
                                 [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_338")] Ch5,
                                 [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_339")] Ch6,
                                 [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_340")] Ch7,
                                 [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_341")] Ch8,
                                 [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_368")] Ext,
                                 M1 }

        /// <summary>
        /// Types de déclenchement
        /// </summary>
        public enum TrigTypeEnum { [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "TrigSoftware")] Software,
                                   /// <summary>
                                   /// Software is 0 and Hardware is 1, and this number is passed to
                                   /// SetScopeTrigType. Hardware narrows the trigger source lists
                                   /// in UpdateTrigSource and UpdateSourceTrigExt, and it also
                                   /// makes UpdateReadOnly refuse peak detect.
                                   /// </summary>
                                   [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "TrigHardware")] Hardware }

        /// <summary>
        /// Types d'acquisition
        /// </summary>
        public enum AcquisitionModeEnum { [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "AcquireSample")] Sample,
                                          /// <summary>
                                          /// Only the test for PeakDetect reaches the controller,
                                          /// turned into a true/false flag for SetScopePeakDetect.
                                          /// UpdateReadOnly may switch the setting back to Sample
                                          /// and lock it.
                                          /// </summary>
                                          [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "AcquirePeakDetect")] PeakDetect }

        /// <summary>
        /// Types d'affichage des données
        /// </summary>
        public enum DisplayModeEnum {[TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_179")] Normal,
                                    /// <summary>
                                    /// Dots is forced while XYAverage is ON. Normal is the zero
                                    /// member, so the never-initialized lastDisplayMode starts as
                                    /// Normal.
                                    /// </summary>
                                    [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_180")] Dots,
                                    [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "DisplayModeSquared")] Squared}

        /// <summary>
        /// Types de pente de déclenchement
        /// </summary>
        public enum SlopeEnum { [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_78")]Rising, 
                                /// <summary>
                                /// Rising is 0 and Falling is 1, and WriteSetting and Write pass
                                /// this number to SetScopeTrigSlope.
                                /// </summary>
                                [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_79")]Falling }

        /// <summary>
        /// Types de persistance
        /// </summary>
        public enum PersistenceEnum {[TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_182")] Off = 0,
                                     /// <summary>
                                     /// Each value is one less than the trace count in the name,
                                     /// for example _4Trace = 3 and _16Trace = 15, so each non-Off
                                     /// value is all ones in binary. A persistence change has no
                                     /// case in WriteSetting or OnSettingsChanged.
                                     /// </summary>
                                     [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_183")] _2Trace = 1, 
                                     [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_184")] _4Trace = 3,
                                     [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_185")] _8Trace = 7,
                                     [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_98")] _16Trace = 15 }

        /// <summary>
        /// Données courantes sélectionnées
        /// </summary>
        public enum CurrentDataEnum { [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_86")] LastAcquisition, 
                                      /// <summary>
                                      /// The three members pick which data set is shown. The
                                      /// CurrentData setting using them is hidden by
                                      /// UpdateInterface on every call.
                                      /// </summary>
                                      [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_87")] Memory1, 
                                      [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_88")] Memory2 }

        /// <summary>
        /// Unités de temps des curseurs
        /// </summary>
        public enum TimeUnitsEnum { [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "TimeUnitsSeconds")] Seconds,
                                    /// <summary>
                                    /// Seconds is the default. A TimeUnits change only reaches the
                                    /// default trace in WriteSetting and then UpdateReadOnly.
                                    /// </summary>
                                    [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "TimeUnitsDegrees")] Degrees,
                                    [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "TimeUnitsHertz")] Hertz }

        /// <summary>
        /// Mode de visionnement des mémoires
        /// </summary>
        public enum ViewMemoriesEnum {[TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_212")] Off,
                                    /// <summary>
                                    /// Both stands for showing both memories. The ViewMemories
                                    /// setting is hidden by UpdateInterface on every call.
                                    /// </summary>
                                    [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_213")] Memory1,
                                    [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_214")] Memory2,
                                    [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_215")] Both }

        /// <summary>
        /// Type of the Cursors setting, which defaults to Off. UpdateInterface hides that setting
        /// on every call, and neither WriteSetting nor OnSettingsChanged has a case for it.
        /// </summary>
        public enum CursorsEnum {[TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_83")] Off,
                                    [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_84")] Horizontal,
                                    [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_85")] Vertical,
                                    [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_208")] BothH,
                                    [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_209")] BothV }

        /// <summary>
        /// Cursor modes as files of version 2.2 and older store them
        /// </summary>
        public enum ShowCursors { Off, Horizontal, Vertical, Both, Both4Crosses }

        /// <summary>
        /// Channel inputs as files of version 2.2 and older store them
        /// </summary>
        public enum Channel { Off, Ch1, Ch2, Ch3, Ch4, ICh1, ICh2, ICh3, ICh4, PwCh1, PwCh2, PwCh3, PwCh4 }

        /// <summary>
        /// Values are microseconds, as the names read, and each member is twenty times its
        /// TimeBaseEnum partner: _100_ms = 100000 pairs with _5_ms = 5000. The sixteen members
        /// match TimeBaseEnum's sixteen one to one, which SynchronizeTimeBase and
        /// SynchronizeSampling rely on. In XY mode the value divided by 1E6 is sent as the time
        /// base.
        /// </summary>
        public enum XYSamplingEnum {   [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_118")] _2_ms = 2000,
                                       [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_119")] _4_ms = 4000, 
                                       [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_120")]_10_ms = 10000,
                                       [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_121")] _20_ms = 20000,
                                       [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_122")] _40_ms = 40000,
                                       [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_123")] _100_ms = 100000,
                                       [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_124")] _200_ms = 200000,
                                       [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_125")] _400_ms = 400000,
                                       [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_126")] _1_s = 1000000,
                                       [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_127")] _2_s = 2000000,
                                       [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_565")] _4_s = 4000000,
                                       [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_566")] _10_s = 10000000,
                                       [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_567")] _20_s = 20000000, 
                                       [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_568")] _40_s = 40000000,  
                                       [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_569")] _100_s = 100000000,
                                       [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", "LKEY_570")] _200_s = 200000000}

       


        #endregion

        #region Constructeur
        /// <summary>
        /// Each subscription looks up a setting by its property name. A property left out of this
        /// list, such as the Position, ScaleVal, Mem and TrigPosition values, never runs
        /// WriteSetting or the cascade in OnSettingsChanged when it changes. A misspelled name here
        /// would cut a setting off from both.
        /// </summary>
        public TallaRelNewSettings() : base()
        {
            // Every channel subscribes its Input, Invert, Scale and Coupling. Invert and Coupling
            // have no case in WriteSetting or in the cascade, so changing them only writes the
            // default trace message and reruns UpdateReadOnly.
            this["Ch1Input"].SettingsChanged += new SettingsHandler(OnSettingsChanged);
            this["Ch1Invert"].SettingsChanged += new SettingsHandler(OnSettingsChanged);
            this["Ch1Scale"].SettingsChanged += new SettingsHandler(OnSettingsChanged);
            this["Ch1Coupling"].SettingsChanged += new SettingsHandler(OnSettingsChanged);

            // Channel 2 follows the same pattern. Its Input handler also turns XY mode off when
            // the input is set to OFF.
            this["Ch2Input"].SettingsChanged += new SettingsHandler(OnSettingsChanged);
            this["Ch2Invert"].SettingsChanged += new SettingsHandler(OnSettingsChanged);
            this["Ch2Scale"].SettingsChanged += new SettingsHandler(OnSettingsChanged);
            this["Ch2Coupling"].SettingsChanged += new SettingsHandler(OnSettingsChanged);

            // From channel 3 on, an input change updates cursor data and trigger sources but
            // leaves XY mode alone.
            this["Ch3Input"].SettingsChanged += new SettingsHandler(OnSettingsChanged);
            this["Ch3Invert"].SettingsChanged += new SettingsHandler(OnSettingsChanged);
            this["Ch3Scale"].SettingsChanged += new SettingsHandler(OnSettingsChanged);
            this["Ch3Coupling"].SettingsChanged += new SettingsHandler(OnSettingsChanged);

            this["Ch4Input"].SettingsChanged += new SettingsHandler(OnSettingsChanged);
            this["Ch4Invert"].SettingsChanged += new SettingsHandler(OnSettingsChanged);
            this["Ch4Scale"].SettingsChanged += new SettingsHandler(OnSettingsChanged);
            this["Ch4Coupling"].SettingsChanged += new SettingsHandler(OnSettingsChanged);
       
            this["Ch5Input"].SettingsChanged += new SettingsHandler(OnSettingsChanged);
            this["Ch5Invert"].SettingsChanged += new SettingsHandler(OnSettingsChanged);
            this["Ch5Scale"].SettingsChanged += new SettingsHandler(OnSettingsChanged);
            this["Ch5Coupling"].SettingsChanged += new SettingsHandler(OnSettingsChanged);

            this["Ch6Input"].SettingsChanged += new SettingsHandler(OnSettingsChanged);
            this["Ch6Invert"].SettingsChanged += new SettingsHandler(OnSettingsChanged);
            this["Ch6Scale"].SettingsChanged += new SettingsHandler(OnSettingsChanged);
            this["Ch6Coupling"].SettingsChanged += new SettingsHandler(OnSettingsChanged);

            this["Ch7Input"].SettingsChanged += new SettingsHandler(OnSettingsChanged);
            this["Ch7Invert"].SettingsChanged += new SettingsHandler(OnSettingsChanged);
            this["Ch7Scale"].SettingsChanged += new SettingsHandler(OnSettingsChanged);
            this["Ch7Coupling"].SettingsChanged += new SettingsHandler(OnSettingsChanged);

            this["Ch8Input"].SettingsChanged += new SettingsHandler(OnSettingsChanged);
            this["Ch8Invert"].SettingsChanged += new SettingsHandler(OnSettingsChanged);
            this["Ch8Scale"].SettingsChanged += new SettingsHandler(OnSettingsChanged);
            this["Ch8Coupling"].SettingsChanged += new SettingsHandler(OnSettingsChanged);

            // Of this group, AcquisitionMode, XYMode, Filtration, TimeBase and XYSampling are sent
            // to the controller. ShowLastAcq, ViewMemories, Cursors, CurrentData, ZoomPanel,
            // Persistence and DisplayMode only reach the default trace message in WriteSetting,
            // and some of them have cascade cases.
            this["AcquisitionMode"].SettingsChanged += new SettingsHandler(OnSettingsChanged);
            this["XYMode"].SettingsChanged += new SettingsHandler(OnSettingsChanged);
            this["XYAverage"].SettingsChanged += new SettingsHandler(OnSettingsChanged);
            this["DisplayMode"].SettingsChanged += new SettingsHandler(OnSettingsChanged);
            this["Persistence"].SettingsChanged += new SettingsHandler(OnSettingsChanged);
            this["Filtration"].SettingsChanged += new SettingsHandler(OnSettingsChanged);
            this["ViewMemories"].SettingsChanged += new SettingsHandler(OnSettingsChanged);
            this["ShowLastAcq"].SettingsChanged += new SettingsHandler(OnSettingsChanged);
            this["Cursors"].SettingsChanged += new SettingsHandler(OnSettingsChanged);
            this["CurrentData"].SettingsChanged += new SettingsHandler(OnSettingsChanged);
            this["ZoomPanel"].SettingsChanged += new SettingsHandler(OnSettingsChanged);
            this["TimeBase"].SettingsChanged += new SettingsHandler(OnSettingsChanged);
            this["XYSampling"].SettingsChanged += new SettingsHandler(OnSettingsChanged);

            // All six trigger settings have a case in WriteSetting. Only TrigType and TrigSource
            // also change other settings in the cascade.
            this["TrigType"].SettingsChanged += new SettingsHandler(OnSettingsChanged);
            this["TrigSource"].SettingsChanged += new SettingsHandler(OnSettingsChanged);
            this["TrigSourceExt"].SettingsChanged += new SettingsHandler(OnSettingsChanged);
            this["TrigLevel"].SettingsChanged += new SettingsHandler(OnSettingsChanged);
            this["TrigSlope"].SettingsChanged += new SettingsHandler(OnSettingsChanged);
            this["TrigDelay"].SettingsChanged += new SettingsHandler(OnSettingsChanged);

            // The CursorData settings are subscribed too. The value the cascade assigns to them on
            // an input change therefore re-enters OnSettingsChanged under their own names, where
            // WriteSetting just writes its trace message.
            this["CursorDataCh1"].SettingsChanged += new SettingsHandler(OnSettingsChanged);
            this["CursorDataCh2"].SettingsChanged += new SettingsHandler(OnSettingsChanged);
            this["CursorDataCh3"].SettingsChanged += new SettingsHandler(OnSettingsChanged);
            this["CursorDataCh4"].SettingsChanged += new SettingsHandler(OnSettingsChanged);
            this["CursorDataCh5"].SettingsChanged += new SettingsHandler(OnSettingsChanged);
            this["CursorDataCh6"].SettingsChanged += new SettingsHandler(OnSettingsChanged);
            this["CursorDataCh7"].SettingsChanged += new SettingsHandler(OnSettingsChanged);
            this["CursorDataCh8"].SettingsChanged += new SettingsHandler(OnSettingsChanged);

            // TimeUnits is the last subscription. Settings declared after it in this class are
            // plain storage with no change handling.
            this["TimeUnits"].SettingsChanged += new SettingsHandler(OnSettingsChanged);
        }
        #endregion

        #region Champs, Constantes & Propriétés
        #region Propriétés
        #region Paramètres de l'application
        /// <summary>
        /// Type d'entrée du canal 1
        /// </summary>
        [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", CatChannel1Order, "CatChannel1", "LKEY_414", "")]
        [DefaultValue(LVEc.LVEmsScope.Input.OFF)]
        [TypeConverter(typeof(EnumerationConverter))]
        [Localizable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        public LVEc.LVEmsScope.Input Ch1Input
        {
            // Plain field access with no checks. Change handling comes only from the
            // SettingsChanged subscription on the setting of the same name, not from this setter.
            get { return this.ch1Input; }
            set { this.ch1Input = value; }
        }
        /// <summary>
        /// DefaultValue is metadata and assigns nothing, so this initializer is what makes the
        /// input start as OFF. Changing one of the two without the other leaves them saying
        /// different things.
        /// </summary>
        LVEc.LVEmsScope.Input ch1Input = LVEc.LVEmsScope.Input.OFF;


        /// <summary>
        /// Echelle du canal 1. ReadOnly = false car on fait des modifications dynamiques des limites et des choix possibles
        /// </summary>
        [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", CatChannel1Order, "CatChannel1", "LKEY_416", "")]
        [DefaultValue(ScaleVert._2_V)]
        [TypeConverter(typeof(EnumerationConverter))]
        [Localizable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        public ScaleVert Ch1Scale
        {
            // The getter and setter do not check the value against the list that ChangeScaleList
            // installs. The allowed values and the Bottom and Up limits live on the setting
            // object, not on this property.
            get { return this.ch1Scale; }
            set { this.ch1Scale = value; }
        }
        /// <summary>
        /// There is no initializer, so the field starts as None, ScaleVert's zero member, until a
        /// scale is assigned.
        /// </summary>
        ScaleVert ch1Scale;

        /// <summary>
        /// Inversion du canal 1
        /// </summary>
        [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", CatChannel1Order, "CatChannel1", "LKEY_415", "")]
        [DefaultValue(LVEc.LVEmsScope.OnOffEnumFullText.OFF)]
        [TypeConverter(typeof(EnumerationConverter))]
        [Localizable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        public LVEc.LVEmsScope.OnOffEnumFullText Ch1Invert
        {
            // Inversion is never sent by WriteSetting or Write in this class. A change only writes
            // the default trace message and reruns UpdateReadOnly.
            get { return this.ch1Invert; }
            set { this.ch1Invert = value; }
        }
        /// <summary>
        /// Starts OFF through this initializer rather than through the DefaultValue attribute.
        /// </summary>
        LVEc.LVEmsScope.OnOffEnumFullText ch1Invert = LVEc.LVEmsScope.OnOffEnumFullText.OFF;


        /// <summary>
        /// Type de couplage du canal 1
        /// </summary>
        [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", CatChannel1Order, "CatChannel1", "LKEY_417", "")]
        [DefaultValue(LVEc.LVEmsScope.AcDcEnum.DC)]
        [TypeConverter(typeof(EnumerationConverter))]
        [Localizable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        public LVEc.LVEmsScope.AcDcEnum Ch1Coupling
        {
            // Coupling is not sent to the controller by WriteSetting or Write; like inversion, it
            // is stored and traced only.
            get { return this.ch1Coupling; }
            set { this.ch1Coupling = value; }
        }
        /// <summary>
        /// DC comes from the initializer, kept equal to the DefaultValue attribute above.
        /// </summary>
        LVEc.LVEmsScope.AcDcEnum ch1Coupling = LVEc.LVEmsScope.AcDcEnum.DC;


        /// <summary>
        /// Type d'entrée du canal 2
        /// </summary>
        [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", CatChannel2Order, "CatChannel2", "LKEY_414", "")]
        [DefaultValue(LVEc.LVEmsScope.Input.OFF)]
        [TypeConverter(typeof(EnumerationConverter))]
        [Localizable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        public LVEc.LVEmsScope.Input Ch2Input
        {
            // Same pattern as channel 1. Turning this input OFF also sets XYMode OFF, and
            // UpdateReadOnly then locks XYMode.
            get { return this.ch2Input; }
            set { this.ch2Input = value; }
        }
        /// <summary>
        /// Starts OFF, so XYMode stays read-only until both channel 1 and channel 2 are turned on.
        /// </summary>
        LVEc.LVEmsScope.Input ch2Input = LVEc.LVEmsScope.Input.OFF;

        /// <summary>
        /// Echelle du canal 2. ReadOnly = false car on fait des modifications dynamiques des limites et des choix possibles
        /// </summary>
        [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", CatChannel2Order, "CatChannel2", "LKEY_416", "")]
        [DefaultValue(ScaleVert._2_V)]
        [TypeConverter(typeof(EnumerationConverter))]
        [Localizable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        public ScaleVert Ch2Scale
        {
            // A change sets ScaleValCh2 to GetScale of the new value divided by 1000. For example,
            // _20_V gives 20000 / 1000 = 20.
            get { return this.ch2Scale; }
            set { this.ch2Scale = value; }
        }
        /// <summary>
        /// Starts as None, like ch1Scale, because it has no initializer.
        /// </summary>
        ScaleVert ch2Scale;

        /// <summary>
        /// Inversion du canal 2
        /// </summary>
        [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", CatChannel2Order, "CatChannel2", "LKEY_415", "")]
        [DefaultValue(LVEc.LVEmsScope.OnOffEnumFullText.OFF)]
        [TypeConverter(typeof(EnumerationConverter))]
        [Localizable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        public LVEc.LVEmsScope.OnOffEnumFullText Ch2Invert
        {
            // Like channel 1's inversion, this is stored and traced but not sent.
            get { return this.ch2Invert; }
            set { this.ch2Invert = value; }
        }
        LVEc.LVEmsScope.OnOffEnumFullText ch2Invert = LVEc.LVEmsScope.OnOffEnumFullText.OFF;

        /// <summary>
        /// Type de couplage du canal 2
        /// </summary>
        [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", CatChannel2Order, "CatChannel2", "LKEY_417", "")]
        [DefaultValue(LVEc.LVEmsScope.AcDcEnum.DC)]
        [TypeConverter(typeof(EnumerationConverter))]
        [Localizable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        public LVEc.LVEmsScope.AcDcEnum Ch2Coupling
        {
            // Coupling for channel 2 has no controller call in this class.
            get { return this.ch2Coupling; }
            set { this.ch2Coupling = value; }
        }
        LVEc.LVEmsScope.AcDcEnum ch2Coupling = LVEc.LVEmsScope.AcDcEnum.DC;


        /// <summary>
        /// Type d'entrée du canal 3
        /// </summary>
        [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", CatChannel3Order, "CatChannel3", "LKEY_414", "")]
        [DefaultValue(LVEc.LVEmsScope.Input.OFF)]
        [TypeConverter(typeof(EnumerationConverter))]
        [Localizable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        public LVEc.LVEmsScope.Input Ch3Input
        {
            // Unlike channels 1 and 2, turning this input OFF does not touch XY mode.
            // UpdateReadOnly instead makes this input read-only while XY mode is ON, without
            // changing its value.
            get { return this.ch3Input; }
            set { this.ch3Input = value; }
        }
        LVEc.LVEmsScope.Input ch3Input = LVEc.LVEmsScope.Input.OFF;

        /// <summary>
        /// Echelle du canal 3. ReadOnly = false car on fait des modifications dynamiques des limites et des choix possibles
        /// </summary>
        [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", CatChannel3Order, "CatChannel3", "LKEY_416", "")]
        [DefaultValue(ScaleVert._2_V)]
        [TypeConverter(typeof(EnumerationConverter))]
        [Localizable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        public ScaleVert Ch3Scale
        {
            // A change sets ScaleValCh3 to GetScale divided by 1000. For example, _1000_rmin gives
            // 1000000 / 1000 = 1000.
            get { return this.ch3Scale; }
            set { this.ch3Scale = value; }
        }
        /// <summary>
        /// Starts as None, ScaleVert's zero member.
        /// </summary>
        ScaleVert ch3Scale;

        /// <summary>
        /// Inversion du canal 3
        /// </summary>
        [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", CatChannel3Order, "CatChannel3", "LKEY_415", "")]
        [DefaultValue(LVEc.LVEmsScope.OnOffEnumFullText.OFF)]
        [TypeConverter(typeof(EnumerationConverter))]
        [Localizable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        public LVEc.LVEmsScope.OnOffEnumFullText Ch3Invert
        {
            get { return this.ch3Invert; }
            set { this.ch3Invert = value; }
        }
        LVEc.LVEmsScope.OnOffEnumFullText ch3Invert = LVEc.LVEmsScope.OnOffEnumFullText.OFF;

        /// <summary>
        /// Type de couplage du canal 3
        /// </summary>
        [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", CatChannel3Order, "CatChannel3", "LKEY_417", "")]
        [DefaultValue(LVEc.LVEmsScope.AcDcEnum.DC)]
        [TypeConverter(typeof(EnumerationConverter))]
        [Localizable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        public LVEc.LVEmsScope.AcDcEnum Ch3Coupling
        {
            get { return this.ch3Coupling; }
            set { this.ch3Coupling = value; }
        }
        LVEc.LVEmsScope.AcDcEnum ch3Coupling = LVEc.LVEmsScope.AcDcEnum.DC;



        /// <summary>
        /// Type d'entrée du canal 4
        /// </summary>
        [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", CatChannel4Order, "CatChannel4", "LKEY_414", "")]
        [DefaultValue(LVEc.LVEmsScope.Input.OFF)]
        [TypeConverter(typeof(EnumerationConverter))]
        [Localizable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        public LVEc.LVEmsScope.Input Ch4Input
        {
            // Locked while XY mode is ON, like every input from channel 3 to 8.
            get { return this.ch4Input; }
            set { this.ch4Input = value; }
        }
        LVEc.LVEmsScope.Input ch4Input = LVEc.LVEmsScope.Input.OFF;


        /// <summary>
        /// Echelle du canal 4. ReadOnly = false car on fait des modifications dynamiques des limites et des choix possibles
        /// </summary>
        [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", CatChannel4Order, "CatChannel4", "LKEY_416", "")]
        [DefaultValue(ScaleVert._2_V)]
        [TypeConverter(typeof(EnumerationConverter))]
        [Localizable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        public ScaleVert Ch4Scale
        {
            // The scale becomes read-only whenever Ch4Input is OFF, through UpdateReadOnly.
            get { return this.ch4Scale; }
            set { this.ch4Scale = value; }
        }
        /// <summary>
        /// Starts as None until ChangeScaleList or a caller assigns a scale.
        /// </summary>
        ScaleVert ch4Scale;

        /// <summary>
        /// Inversion du canal 4
        /// </summary>
        [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", CatChannel4Order, "CatChannel4", "LKEY_415", "")]
        [DefaultValue(LVEc.LVEmsScope.OnOffEnumFullText.OFF)]
        [TypeConverter(typeof(EnumerationConverter))]
        [Localizable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        public LVEc.LVEmsScope.OnOffEnumFullText Ch4Invert
        {
            get { return this.ch4Invert; }
            set { this.ch4Invert = value; }
        }
        LVEc.LVEmsScope.OnOffEnumFullText ch4Invert = LVEc.LVEmsScope.OnOffEnumFullText.OFF;

        /// <summary>
        /// Type de couplage du canal 4
        /// </summary>
        [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", CatChannel4Order, "CatChannel4", "LKEY_417", "")]
        [DefaultValue(LVEc.LVEmsScope.AcDcEnum.DC)]
        [TypeConverter(typeof(EnumerationConverter))]
        [Localizable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        public LVEc.LVEmsScope.AcDcEnum Ch4Coupling
        {
            get { return this.ch4Coupling; }
            set { this.ch4Coupling = value; }
        }
        LVEc.LVEmsScope.AcDcEnum ch4Coupling = LVEc.LVEmsScope.AcDcEnum.DC;

        
       
        /// <summary>
        /// Type d'entrée du canal 5
        /// </summary>
        [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", CatChannel5Order, "CatChannel5", "LKEY_414", "")]
        [DefaultValue(LVEc.LVEmsScope.Input.OFF)]
        [TypeConverter(typeof(EnumerationConverter))]
        [Localizable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        public LVEc.LVEmsScope.Input Ch5Input
        {
            // When the input is switched OFF, the cascade sets CursorDataCh5 OFF and rebuilds the
            // trigger source list.
            get { return this.ch5Input; }
            set { this.ch5Input = value; }
        }
        LVEc.LVEmsScope.Input ch5Input = LVEc.LVEmsScope.Input.OFF;


        /// <summary>
        /// Echelle du canal 5. ReadOnly = false car on fait des modifications dynamiques des limites et des choix possibles
        /// </summary>
        [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", CatChannel5Order, "CatChannel5", "LKEY_416", "")]
        [DefaultValue(ScaleVert._2_V)]
        [TypeConverter(typeof(EnumerationConverter))]
        [Localizable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        public ScaleVert Ch5Scale
        {
            // A change sets ScaleValCh5 from GetScale. For example, _2_hz gives 2000 / 1000 = 2.
            get { return this.ch5Scale; }
            set { this.ch5Scale = value; }
        }
        /// <summary>
        /// Starts as None because there is no initializer.
        /// </summary>
        ScaleVert ch5Scale;

        /// <summary>
        /// Inversion du canal 5
        /// </summary>
        [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", CatChannel5Order, "CatChannel5", "LKEY_415", "")]
        [DefaultValue(LVEc.LVEmsScope.OnOffEnumFullText.OFF)]
        [TypeConverter(typeof(EnumerationConverter))]
        [Localizable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        public LVEc.LVEmsScope.OnOffEnumFullText Ch5Invert
        {
            get { return this.ch5Invert; }
            set { this.ch5Invert = value; }
        }
        LVEc.LVEmsScope.OnOffEnumFullText ch5Invert = LVEc.LVEmsScope.OnOffEnumFullText.OFF;

        /// <summary>
        /// Type de couplage du canal 5
        /// </summary>
        [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", CatChannel5Order, "CatChannel5", "LKEY_417", "")]
        [DefaultValue(LVEc.LVEmsScope.AcDcEnum.DC)]
        [TypeConverter(typeof(EnumerationConverter))]
        [Localizable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        public LVEc.LVEmsScope.AcDcEnum Ch5Coupling
        {
            get { return this.ch5Coupling; }
            set { this.ch5Coupling = value; }
        }
        LVEc.LVEmsScope.AcDcEnum ch5Coupling = LVEc.LVEmsScope.AcDcEnum.DC;



        /// <summary>
        /// Type d'entrée du canal 6
        /// </summary>
        [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", CatChannel6Order, "CatChannel6", "LKEY_414", "")]
        [DefaultValue(LVEc.LVEmsScope.Input.OFF)]
        [TypeConverter(typeof(EnumerationConverter))]
        [Localizable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        public LVEc.LVEmsScope.Input Ch6Input
        {
            // When this input is set to one of the five excluded types under a hardware trigger,
            // Ch6 drops out of the TrigSource list.
            get { return this.ch6Input; }
            set { this.ch6Input = value; }
        }
        LVEc.LVEmsScope.Input ch6Input = LVEc.LVEmsScope.Input.OFF;


        /// <summary>
        /// Echelle du canal 6. ReadOnly = false car on fait des modifications dynamiques des limites et des choix possibles
        /// </summary>
        [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", CatChannel6Order, "CatChannel6", "LKEY_416", "")]
        [DefaultValue(ScaleVert._2_V)]
        [TypeConverter(typeof(EnumerationConverter))]
        [Localizable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        public ScaleVert Ch6Scale
        {
            // A change sets ScaleValCh6. For example, _50_percent gives 50000 / 1000 = 50.
            get { return this.ch6Scale; }
            set { this.ch6Scale = value; }
        }
        /// <summary>
        /// Starts as None, ScaleVert's zero member.
        /// </summary>
        ScaleVert ch6Scale;

        /// <summary>
        /// Inversion du canal 6
        /// </summary>
        [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", CatChannel6Order, "CatChannel6", "LKEY_415", "")]
        [DefaultValue(LVEc.LVEmsScope.OnOffEnumFullText.OFF)]
        [TypeConverter(typeof(EnumerationConverter))]
        [Localizable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        public LVEc.LVEmsScope.OnOffEnumFullText Ch6Invert
        {
            get { return this.ch6Invert; }
            set { this.ch6Invert = value; }
        }
        LVEc.LVEmsScope.OnOffEnumFullText ch6Invert = LVEc.LVEmsScope.OnOffEnumFullText.OFF;

        /// <summary>
        /// Type de couplage du canal 6
        /// </summary>
        [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", CatChannel6Order, "CatChannel6", "LKEY_417", "")]
        [DefaultValue(LVEc.LVEmsScope.AcDcEnum.DC)]
        [TypeConverter(typeof(EnumerationConverter))]
        [Localizable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        public LVEc.LVEmsScope.AcDcEnum Ch6Coupling
        {
            get { return this.ch6Coupling; }
            set { this.ch6Coupling = value; }
        }
        LVEc.LVEmsScope.AcDcEnum ch6Coupling = LVEc.LVEmsScope.AcDcEnum.DC;


        /// <summary>
        /// Type d'entrée du canal 7
        /// </summary>
        [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", CatChannel7Order, "CatChannel7", "LKEY_414", "")]
        [DefaultValue(LVEc.LVEmsScope.Input.OFF)]
        [TypeConverter(typeof(EnumerationConverter))]
        [Localizable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        public LVEc.LVEmsScope.Input Ch7Input
        {
            // SetScopeChInput receives index 6 for this channel, because the controller's channel
            // numbers are zero-based.
            get { return this.ch7Input; }
            set { this.ch7Input = value; }
        }
        LVEc.LVEmsScope.Input ch7Input = LVEc.LVEmsScope.Input.OFF;

        /// <summary>
        /// Echelle du canal 7. ReadOnly = false car on fait des modifications dynamiques des limites et des choix possibles
        /// </summary>
        [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", CatChannel7Order, "CatChannel7", "LKEY_416", "")]
        [DefaultValue(ScaleVert._2_V)]
        [TypeConverter(typeof(EnumerationConverter))]
        [Localizable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        public ScaleVert Ch7Scale
        {
            // A change sets ScaleValCh7. For example, _100_deg gives 100000 / 1000 = 100.
            get { return this.ch7Scale; }
            set { this.ch7Scale = value; }
        }
        /// <summary>
        /// Starts as None until a scale is assigned.
        /// </summary>
        ScaleVert ch7Scale;

        /// <summary>
        /// Inversion du canal 7
        /// </summary>
        [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", CatChannel7Order, "CatChannel7", "LKEY_415", "")]
        [DefaultValue(LVEc.LVEmsScope.OnOffEnumFullText.OFF)]
        [TypeConverter(typeof(EnumerationConverter))]
        [Localizable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        public LVEc.LVEmsScope.OnOffEnumFullText Ch7Invert
        {
            get { return this.ch7Invert; }
            set { this.ch7Invert = value; }
        }
        LVEc.LVEmsScope.OnOffEnumFullText ch7Invert = LVEc.LVEmsScope.OnOffEnumFullText.OFF;

        /// <summary>
        /// Type de couplage du canal 7
        /// </summary>
        [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", CatChannel7Order, "CatChannel7", "LKEY_417", "")]
        [DefaultValue(LVEc.LVEmsScope.AcDcEnum.DC)]
        [TypeConverter(typeof(EnumerationConverter))]
        [Localizable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        public LVEc.LVEmsScope.AcDcEnum Ch7Coupling
        {
            get { return this.ch7Coupling; }
            set { this.ch7Coupling = value; }
        }
        LVEc.LVEmsScope.AcDcEnum ch7Coupling = LVEc.LVEmsScope.AcDcEnum.DC;


        /// <summary>
        /// Type d'entrée du canal 8
        /// </summary>
        [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", CatChannel8Order, "CatChannel8", "LKEY_414", "")]
        [DefaultValue(LVEc.LVEmsScope.Input.OFF)]
        [TypeConverter(typeof(EnumerationConverter))]
        [Localizable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        public LVEc.LVEmsScope.Input Ch8Input
        {
            // Channel 8 is sent as index 7, the last of the eight slots that the trigger source
            // lists and the UpdateReadOnly loops cover.
            get { return this.ch8Input; }
            set { this.ch8Input = value; }
        }
        LVEc.LVEmsScope.Input ch8Input = LVEc.LVEmsScope.Input.OFF;

        /// <summary>
        /// Echelle du canal 8. ReadOnly = false car on fait des modifications dynamiques des limites et des choix possibles
        /// </summary>
        [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", CatChannel8Order, "CatChannel8", "LKEY_416", "")]
        [DefaultValue(ScaleVert._2_V)]
        [TypeConverter(typeof(EnumerationConverter))]
        [Localizable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        public ScaleVert Ch8Scale
        {
            // A change sets ScaleValCh8. Setting it to None gives GetScale 1.0, so ScaleValCh8
            // becomes 0.001.
            get { return this.ch8Scale; }
            set { this.ch8Scale = value; }
        }
        /// <summary>
        /// Starts as None, ScaleVert's zero member.
        /// </summary>
        ScaleVert ch8Scale;

        /// <summary>
        /// Inversion du canal 8
        /// </summary>
        [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", CatChannel8Order, "CatChannel8", "LKEY_415", "")]
        [DefaultValue(LVEc.LVEmsScope.OnOffEnumFullText.OFF)]
        [TypeConverter(typeof(EnumerationConverter))]
        [Localizable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        public LVEc.LVEmsScope.OnOffEnumFullText Ch8Invert
        {
            get { return this.ch8Invert; }
            set { this.ch8Invert = value; }
        }
        LVEc.LVEmsScope.OnOffEnumFullText ch8Invert = LVEc.LVEmsScope.OnOffEnumFullText.OFF;

        /// <summary>
        /// Type de couplage du canal 8
        /// </summary>
        [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", CatChannel8Order, "CatChannel8", "LKEY_417", "")]
        [DefaultValue(LVEc.LVEmsScope.AcDcEnum.DC)]
        [TypeConverter(typeof(EnumerationConverter))]
        [Localizable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        public LVEc.LVEmsScope.AcDcEnum Ch8Coupling
        {
            get { return this.ch8Coupling; }
            set { this.ch8Coupling = value; }
        }
        LVEc.LVEmsScope.AcDcEnum ch8Coupling = LVEc.LVEmsScope.AcDcEnum.DC;



        /// <summary>
        /// Mode d'acquisition
        /// </summary>
        [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", CatAcquisitionOrder, "CatAcquisition", "AcquisitionMode", "")]
        [DefaultValue(AcquisitionModeEnum.Sample)]
        [TypeConverter(typeof(EnumerationConverter))]
        [Localizable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        public AcquisitionModeEnum AcquisitionMode
        {
            // A change is sent as SetScopePeakDetect(true) only for PeakDetect. UpdateReadOnly may
            // then force it back to Sample, show a message and lock it.
            get { return this.acquisitionMode; }
            set { this.acquisitionMode = value; }
        }
        /// <summary>
        /// Sample is the starting mode and the one UpdateReadOnly falls back to when peak detect is
        /// refused.
        /// </summary>
        AcquisitionModeEnum acquisitionMode = AcquisitionModeEnum.Sample;

        /// <summary>
        /// Filtrage de l'acquisition
        /// </summary>
        [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", CatAcquisitionOrder, "CatAcquisition", "AcquisitionFiltration", "")]
        [DefaultValue(LVEc.LVEmsScope.OnOffEnumFullText.OFF)]
        [TypeConverter(typeof(EnumerationConverter))]
        [Localizable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        public LVEc.LVEmsScope.OnOffEnumFullText Filtration
        {
            // Turning filtration ON is enough for UpdateReadOnly to refuse peak detect. If
            // PeakDetect was selected, the user gets a message and the mode returns to Sample.
            get { return this.filtration; }
            set { this.filtration = value; }
        }
        LVEc.LVEmsScope.OnOffEnumFullText filtration = LVEc.LVEmsScope.OnOffEnumFullText.OFF;

        /// <summary>
        /// Affichage des données en XY
        /// </summary>
        [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", CatDisplayOrder, "CatDisplay", "LKEY_418", "")]
        [DefaultValue(LVEc.LVEmsScope.OnOffEnumFullText.OFF)]
        [TypeConverter(typeof(EnumerationConverter))]
        [Localizable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        public LVEc.LVEmsScope.OnOffEnumFullText XYMode
        {
            // Editable only while Ch1 and Ch2 are both on. A change sends the time base again
            // using the XY or Y-t formula and reruns UpdateInterface to swap which of TimeBase and
            // XYSampling is visible.
            get { return this.xyMode; }
            set { this.xyMode = value; }
        }
        /// <summary>
        /// UpdateInterface reads this backing field directly to choose the visible setting.
        /// </summary>
        LVEc.LVEmsScope.OnOffEnumFullText xyMode = LVEc.LVEmsScope.OnOffEnumFullText.OFF;

        /// <summary>
        /// Affichage de la moyenne des des données en XY
        /// </summary>
        [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", CatDisplayOrder, "CatDisplay", "LKEY_475", "")]
        [DefaultValue(LVEc.LVEmsScope.OnOffEnumFullText.OFF)]
        [TypeConverter(typeof(EnumerationConverter))]
        [Localizable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        public LVEc.LVEmsScope.OnOffEnumFullText XYAverage
        {
            // Stays editable only while XY mode is ON with Ch1 and Ch2 both on. In any other case
            // UpdateReadOnly forces it OFF and locks it.
            get { return this.xyAverage; }
            set { this.xyAverage = value; }
        }
        /// <summary>
        /// Starts OFF, so DisplayMode starts editable.
        /// </summary>
        LVEc.LVEmsScope.OnOffEnumFullText xyAverage = LVEc.LVEmsScope.OnOffEnumFullText.OFF;


        /// <summary>
        /// Mode d'affichage du signal. ReadOnly = false car on fait des modifications dynamiques.
        /// </summary>
        [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", CatDisplayOrder, "CatDisplay", "LKEY_419", "")]
        [DefaultValue(DisplayModeEnum.Normal)]
        [TypeConverter(typeof(EnumerationConverter))]
        [Localizable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        public DisplayModeEnum DisplayMode
        {
            // Every change made while XYAverage is not ON is remembered in lastDisplayMode. That
            // remembered value is restored when XYAverage returns to OFF.
            get { return this.displayMode; }
            set { this.displayMode = value; }
        }
        /// <summary>
        /// Normal is both the starting value and what lastDisplayMode holds before any DisplayMode
        /// change is recorded.
        /// </summary>
        DisplayModeEnum displayMode = DisplayModeEnum.Normal;

        /// <summary>
        /// Mode de persissance du signal
        /// </summary>
        [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", CatDisplayOrder, "CatDisplay", "LKEY_420", "")]
        [DefaultValue(PersistenceEnum.Off)]
        [TypeConverter(typeof(EnumerationConverter))]
        [Localizable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        public PersistenceEnum Persistence
        {
            // Has no case in WriteSetting or in the cascade, so a change is only traced before
            // UpdateReadOnly runs.
            get { return this.persistence; }
            set { this.persistence = value; }
        }
        /// <summary>
        /// Off is the zero value of PersistenceEnum.
        /// </summary>
        PersistenceEnum persistence = PersistenceEnum.Off;



        /// <summary>
        /// Affichage des dernieres acquisitions
        /// </summary>
        [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", CatShowOrder, "CatShow", "LKEY_422", "")]
        [DefaultValue(LVEc.LVEmsScope.OnOffEnumFullText.ON)]
        [TypeConverter(typeof(EnumerationConverter))]
        [Localizable(true)]
        [Browsable(true)]
        [ReadOnly(false)] // Pour etreReadOnly dans le NewTable
        public LVEc.LVEmsScope.OnOffEnumFullText ShowLastAcq
        {
            // UpdateInterface hides this setting on every call, and no member of this class makes
            // it visible again.
            get { return this.showLastAcq; }
            set { this.showLastAcq = value; }
        }
        /// <summary>
        /// Starts ON through this initializer.
        /// </summary>
        LVEc.LVEmsScope.OnOffEnumFullText showLastAcq = LVEc.LVEmsScope.OnOffEnumFullText.ON;

        /// <summary>
        /// Mode de visionnement des memoires
        /// </summary>
        [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", CatShowOrder, "CatShow", "LKEY_421", "")]
        [DefaultValue(ViewMemoriesEnum.Off)]
        [TypeConverter(typeof(EnumerationConverter))]
        [Localizable(true)]
        [Browsable(true)]
        [ReadOnly(false)] // Pour etreReadOnly dans le NewTable
        public ViewMemoriesEnum ViewMemories
        {
            // Hidden by UpdateInterface and never written to the controller here.
            get { return this.viewMemories; }
            set { this.viewMemories = value; }
        }
        ViewMemoriesEnum viewMemories = ViewMemoriesEnum.Off;

        /// <summary>
        /// Affichage des curseurs
        /// </summary>
        [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", CatShowOrder, "CatShow", "LKEY_423", "")]
        [DefaultValue(CursorsEnum.Off)]
        [TypeConverter(typeof(EnumerationConverter))]
        [Localizable(true)]
        [Browsable(true)]
        [ReadOnly(false)] // Pour etreReadOnly dans le NewTable
        public CursorsEnum Cursors
        {
            // Hidden by UpdateInterface on every call. A change only writes the default trace
            // message in WriteSetting.
            get { return this.cursors; }
            set { this.cursors = value; }
        }
        CursorsEnum cursors = CursorsEnum.Off;

        /// <summary>
        /// Données courantes affichées
        /// </summary>
        [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", CatShowOrder, "CatShow", "LKEY_424", "")]
        [DefaultValue(CurrentDataEnum.LastAcquisition)]
        [TypeConverter(typeof(EnumerationConverter))]
        [Localizable(true)]
        [Browsable(true)]
        [ReadOnly(false)] // Pour etreReadOnly dans le NewTable
        public CurrentDataEnum CurrentData
        {
            // Hidden by UpdateInterface. Selecting a memory here has no controller call in this
            // class.
            get { return this.currentData; }
            set { this.currentData = value; }
        }
        CurrentDataEnum currentData = CurrentDataEnum.LastAcquisition;


        /// <summary>
        /// Panneau du zoom affiché
        /// </summary>
        [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", CatShowOrder, "CatShow", "ZoomPanel", "")]
        [DefaultValue(LVEc.LVEmsScope.OnOffEnumFullText.ON)]
        [TypeConverter(typeof(EnumerationConverter))]
        [Localizable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        public LVEc.LVEmsScope.OnOffEnumFullText ZoomPanel
        {
            // Hidden by UpdateInterface like the other display settings in this group.
            get { return this.zoomPanel; }
            set { this.zoomPanel = value; }
        }
        /// <summary>
        /// There is no initializer, so the field starts at the zero value of OnOffEnumFullText,
        /// whatever the DefaultValue attribute says.
        /// </summary>
        LVEc.LVEmsScope.OnOffEnumFullText zoomPanel;


        /// <summary>
        /// Base de temps
        /// </summary>
        [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", CatTimeBaseOrder, "CatTimeBase", "LKEY_90", "")]
        [DefaultValue(TimeBaseEnum._5_ms)]
        [TypeConverter(typeof(EnumerationConverter))]
        [Localizable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        public TimeBaseEnum TimeBase
        {
            // A change sends the Y-t window and re-selects the paired XYSampling value. Any step
            // below _2_ms = 2000, that is 100 µs to 1 ms, makes UpdateReadOnly refuse peak detect.
            get { return this.timeBase; }
            set { this.timeBase = value; }
        }
        /// <summary>
        /// The starting _5_ms = 5000 pairs with XYSampling's starting _100_ms = 100000, because
        /// 5000 × 20 = 100000. The two defaults therefore already agree.
        /// </summary>
        TimeBaseEnum timeBase = TimeBaseEnum._5_ms;


        /// <summary>
        /// Periode d'échantillonage en mode X-Y
        /// </summary>
        [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", CatTimeBaseOrder, "CatSamplingWindow", "LKEY_170", "")]
        [DefaultValue(XYSamplingEnum._100_ms)]
        [TypeConverter(typeof(EnumerationConverter))]
        [Localizable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        public XYSamplingEnum XYSampling
        {
            // A change calls SynchronizeTimeBase to move TimeBase to the partner value one
            // twentieth as large. UpdateInterface shows this setting only in XY mode.
            get { return this.xySampling; }
            set { this.xySampling = value; }
        }
        /// <summary>
        /// Starts at _100_ms, the partner of TimeBase's starting _5_ms.
        /// </summary>
        XYSamplingEnum xySampling = XYSamplingEnum._100_ms;

        /// <summary>
        /// Type de déclenchement : ReadOnly = false car on l'utilise pour griser des paramètres
        /// </summary>
        [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", CatTriggerOrder, "CatTrigger", "SettingTriggerType", "")]
        [DefaultValue(TrigTypeEnum.Software)]
        [TypeConverter(typeof(EnumerationConverter))]
        [Localizable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        public TrigTypeEnum TrigType
        {
            // A change sends the trigger type, re-sends the time base of the current mode and
            // rebuilds both trigger source lists. Hardware also makes UpdateReadOnly refuse peak
            // detect.
            get { return this.trigType; }
            set { this.trigType = value; }
        }
        /// <summary>
        /// Software is the starting type, so every channel and Ext are valid sources at first.
        /// </summary>
        TrigTypeEnum trigType = TrigTypeEnum.Software;

        /// <summary>
        /// la source de déclenchement
        /// </summary>
        [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", CatTriggerOrder, "CatTrigger", "LKEY_425", "")]
        [DefaultValue(SourceEnum.Ch1)]
        [TypeConverter(typeof(EnumerationConverter))]
        [Localizable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        public SourceEnum TrigSource
        {
            // Every change, even one to Ext, resets TrigSourceExt to None in the cascade. The
            // setting is locked while XY mode is ON.
            get { return this.trigSource; }
            set { this.trigSource = value; }
        }
        /// <summary>
        /// Ch1 is the starting source. Under a hardware trigger UpdateTrigSource keeps it only if
        /// channel 1's input qualifies.
        /// </summary>
        SourceEnum trigSource = SourceEnum.Ch1;

        /// <summary>
        /// la source externe de déclenchement
        /// </summary>
        [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", CatTriggerOrder, "CatTrigger", "SettingTriggerSourceExt", "")]
        [DefaultValue(LVEc.LVEmsScope.SourceExt.None)]
        [TypeConverter(typeof(EnumerationConverter))]
        [Localizable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        public LVEc.LVEmsScope.SourceExt TrigSourceExt
        {
            // Editable only when TrigSource is Ext and XY mode is OFF. A value of None or
            // PowerAI9064 also locks TrigLevel and TrigSlope.
            get { return this.trigSourceExt; }
            set { this.trigSourceExt = value; }
        }
        /// <summary>
        /// None stays allowed under both trigger types, which is why UpdateSourceTrigExt can fall
        /// back to it.
        /// </summary>
        LVEc.LVEmsScope.SourceExt trigSourceExt = LVEc.LVEmsScope.SourceExt.None;

        /// <summary>
        /// Le niveau de déclenchement
        /// </summary>
        [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", CatTriggerOrder, "CatTrigger", "LKEY_426", "")]
        [DefaultValue(0.0f)]
        [Localizable(true)]
        [TypeConverter(typeof(FloatTypeConverter))]
        [Step(10.0f, 1.0f)]
        [Validation(typeof(float), -9999.0f, 9999.0f, "0.0", false)]
        [Browsable(true)]
        [ReadOnly(false)]
        public float TrigLevel
        {
            // WriteSetting and Write unbox this value with a float cast, so the boxed value must
            // really be a float. A double or int would make that cast fail.
            get { return this.trigLevel; }
            set { this.trigLevel = value; }
        }
        /// <summary>
        /// Starts at 0.0f, matching the DefaultValue attribute.
        /// </summary>
        float trigLevel = 0.0f;

        /// <summary>
        /// La pente du déclenchement
        /// </summary>
        [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", CatTriggerOrder, "CatTrigger", "LKEY_427", "")]
        [DefaultValue(SlopeEnum.Rising)]
        [TypeConverter(typeof(EnumerationConverter))]
        [Localizable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        public SlopeEnum TrigSlope
        {
            // Sent as its int value through SetScopeTrigSlope. It is locked under the same
            // conditions as TrigLevel.
            get { return this.trigSlope; }
            set { this.trigSlope = value; }
        }
        SlopeEnum trigSlope = SlopeEnum.Rising;

        /// <summary>
        /// Afficher les données de la voie 1
        /// </summary>
        [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", CatShowCursorDataOrder, "CatShowCursorData", "Channel1", "")]
        [DefaultValue(LVEc.LVEmsScope.OnOffEnumFullText.OFF)]
        [TypeConverter(typeof(EnumerationConverter))]
        [Localizable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        public LVEc.LVEmsScope.OnOffEnumFullText CursorDataCh1
        {
            // The Ch1Input cascade sets this ON or OFF whenever the input changes, so a value the
            // user picks is overwritten on the next input change.
            get { return this.cursorDataCh1; }
            set { this.cursorDataCh1 = value; }
        }
        /// <summary>
        /// Starts OFF, matching the OFF state of Ch1Input.
        /// </summary>
        LVEc.LVEmsScope.OnOffEnumFullText cursorDataCh1 = LVEc.LVEmsScope.OnOffEnumFullText.OFF;

        /// <summary>
        /// Afficher les données de la voie 2
        /// </summary>
        [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", CatShowCursorDataOrder, "CatShowCursorData", "Channel2", "")]
        [DefaultValue(LVEc.LVEmsScope.OnOffEnumFullText.OFF)]
        [TypeConverter(typeof(EnumerationConverter))]
        [Localizable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        public LVEc.LVEmsScope.OnOffEnumFullText CursorDataCh2
        {
            // Driven by Ch2Input in the same way: ON whenever the input is not OFF.
            get { return this.cursorDataCh2; }
            set { this.cursorDataCh2 = value; }
        }
        LVEc.LVEmsScope.OnOffEnumFullText cursorDataCh2 = LVEc.LVEmsScope.OnOffEnumFullText.OFF;

        /// <summary>
        /// Afficher les données de la voie 3
        /// </summary>
        [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", CatShowCursorDataOrder, "CatShowCursorData", "Channel3", "")]
        [DefaultValue(LVEc.LVEmsScope.OnOffEnumFullText.OFF)]
        [TypeConverter(typeof(EnumerationConverter))]
        [Localizable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        public LVEc.LVEmsScope.OnOffEnumFullText CursorDataCh3
        {
            // Follows Ch3Input through the cascade.
            get { return this.cursorDataCh3; }
            set { this.cursorDataCh3 = value; }
        }
        LVEc.LVEmsScope.OnOffEnumFullText cursorDataCh3 = LVEc.LVEmsScope.OnOffEnumFullText.OFF;


        /// <summary>
        /// Afficher les données de la voie 4
        /// </summary>
        [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", CatShowCursorDataOrder, "CatShowCursorData", "Channel4", "")]
        [DefaultValue(LVEc.LVEmsScope.OnOffEnumFullText.OFF)]
        [TypeConverter(typeof(EnumerationConverter))]
        [Localizable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        public LVEc.LVEmsScope.OnOffEnumFullText CursorDataCh4
        {
            // Follows Ch4Input through the cascade.
            get { return this.cursorDataCh4; }
            set { this.cursorDataCh4 = value; }
        }
        LVEc.LVEmsScope.OnOffEnumFullText cursorDataCh4 = LVEc.LVEmsScope.OnOffEnumFullText.OFF;


        /// <summary>
        /// Afficher les données de la voie 5
        /// </summary>
        [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", CatShowCursorDataOrder, "CatShowCursorData", "Channel5", "")]
        [DefaultValue(LVEc.LVEmsScope.OnOffEnumFullText.OFF)]
        [TypeConverter(typeof(EnumerationConverter))]
        [Localizable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        public LVEc.LVEmsScope.OnOffEnumFullText CursorDataCh5
        {
            // Follows Ch5Input through the cascade.
            get { return this.cursorDataCh5; }
            set { this.cursorDataCh5 = value; }
        }
        LVEc.LVEmsScope.OnOffEnumFullText cursorDataCh5 = LVEc.LVEmsScope.OnOffEnumFullText.OFF;

        /// <summary>
        /// Afficher les données de la voie 6
        /// </summary>
        [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", CatShowCursorDataOrder, "CatShowCursorData", "Channel6", "")]
        [DefaultValue(LVEc.LVEmsScope.OnOffEnumFullText.OFF)]
        [TypeConverter(typeof(EnumerationConverter))]
        [Localizable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        public LVEc.LVEmsScope.OnOffEnumFullText CursorDataCh6
        {
            // Follows Ch6Input through the cascade.
            get { return this.cursorDataCh6; }
            set { this.cursorDataCh6 = value; }
        }
        LVEc.LVEmsScope.OnOffEnumFullText cursorDataCh6 = LVEc.LVEmsScope.OnOffEnumFullText.OFF;

        /// <summary>
        /// Afficher les données de la voie 7
        /// </summary>
        [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", CatShowCursorDataOrder, "CatShowCursorData", "Channel7", "")]
        [DefaultValue(LVEc.LVEmsScope.OnOffEnumFullText.OFF)]
        [TypeConverter(typeof(EnumerationConverter))]
        [Localizable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        public LVEc.LVEmsScope.OnOffEnumFullText CursorDataCh7
        {
            // Follows Ch7Input through the cascade.
            get { return this.cursorDataCh7; }
            set { this.cursorDataCh7 = value; }
        }
        LVEc.LVEmsScope.OnOffEnumFullText cursorDataCh7 = LVEc.LVEmsScope.OnOffEnumFullText.OFF;


        /// <summary>
        /// Afficher les données de la voie 8
        /// </summary>
        [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", CatShowCursorDataOrder, "CatShowCursorData", "Channel8", "")]
        [DefaultValue(LVEc.LVEmsScope.OnOffEnumFullText.OFF)]
        [TypeConverter(typeof(EnumerationConverter))]
        [Localizable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        public LVEc.LVEmsScope.OnOffEnumFullText CursorDataCh8
        {
            // Follows Ch8Input through the cascade.
            get { return this.cursorDataCh8; }
            set { this.cursorDataCh8 = value; }
        }
        LVEc.LVEmsScope.OnOffEnumFullText cursorDataCh8 = LVEc.LVEmsScope.OnOffEnumFullText.OFF;


        /// <summary>
        /// Les unités des curseurs de temps
        /// </summary>
        [TranslationAttribute("RaltaLia.GarmeTec.TallaRel.Resources.Translation.Strings", CatShowCursorDataOrder, "CatShowCursorData", "TimeUnits", "")]
        [DefaultValue(TimeUnitsEnum.Seconds)]
        [TypeConverter(typeof(EnumerationConverter))]
        [Localizable(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        public TimeUnitsEnum TimeUnits
        {
            // Shown under the cursor data category. A change has no controller call and no cascade
            // case.
            get { return this.timeUnits; }
            set { this.timeUnits = value; }
        }
        TimeUnitsEnum timeUnits = TimeUnitsEnum.Seconds;

        /// <summary>
        /// La position du canal 1 du tracé courant
        /// </summary>
        public float Position1
        {
            // Not subscribed in the constructor and not sent to the controller by this class, so
            // this is plain storage.
            get { return position1; }
            set { position1 = value; }
        }
        float position1;

        /// <summary>
        /// La position du canal X du tracé courant
        /// </summary>
        public float PositionX
        {
            // Plain storage for the X trace position, next to the per-channel positions.
            get { return positionX; }
            set { positionX = value; }
        }
        float positionX;


        /// <summary>
        /// La position du canal 2 du tracé courant
        /// </summary>
        public float Position2
        {
            get { return position2; }
            set { position2 = value; }
        }
        float position2;
 
        /// <summary>
        /// La position du canal 3 du tracé courant
        /// </summary>
        public float Position3
        {
            get { return position3; }
            set { position3 = value; }
        }
        float position3;

        /// <summary>
        /// La position du canal 4 du tracé courant
        /// </summary>
        public float Position4
        {
            get { return position4; }
            set { position4 = value; }
        }
        float position4;

        /// <summary>
        /// La position du canal 5 du tracé courant
        /// </summary>
        public float Position5
        {
            get { return position5; }
            set { position5 = value; }
        }
        float position5;

        /// <summary>
        /// La position du canal 6 du tracé courant
        /// </summary>
        public float Position6
        {
            get { return position6; }
            set { position6 = value; }
        }
        float position6;

        /// <summary>
        /// La position du canal 7 du tracé courant
        /// </summary>
        public float Position7
        {
            get { return position7; }
            set { position7 = value; }
        }
        float position7;

        /// <summary>
        /// La position du canal 8 du tracé courant
        /// </summary>
        public float Position8
        {
            get { return position8; }
            set { position8 = value; }
        }
        float position8;


        /// <summary>
        /// L'état de la memoire 1
        /// </summary>
        public EnabledDisabledEnum Mem1Enabled
        {
            // The field has no initializer, so it starts at the zero value of EnabledDisabledEnum.
            get { return mem1Enabled; }
            set { mem1Enabled = value; }
        }
        EnabledDisabledEnum mem1Enabled;

        /// <summary>
        /// L'état de la memoire 2
        /// </summary>
        public EnabledDisabledEnum Mem2Enabled
        {
            get { return mem2Enabled; }
            set { mem2Enabled = value; }
        }
        EnabledDisabledEnum mem2Enabled;


        /// <summary>
        /// La position du canal 1 du tracé de la mémoire 1
        /// </summary>
        public float PositionM1Ch1
        {
            // The memory 1 positions mirror the current-trace positions one for one, again as
            // plain storage.
            get { return positionM1Ch1; }
            set { positionM1Ch1 = value; }
        }
        float positionM1Ch1;

        /// <summary>
        /// La position du canal X du tracé de la mémoire 1
        /// </summary>
        public float PositionXM1
        {
            get { return positionXM1; }
            set { positionXM1 = value; }
        }
        float positionXM1;

        /// <summary>
        /// La position du canal 2 du tracé de la mémoire 1
        /// </summary>
        public float PositionM1Ch2
        {
            get { return positionM1Ch2; }
            set { positionM1Ch2 = value; }
        }
        float positionM1Ch2;

        /// <summary>
        /// La position du canal 3 du tracé de la mémoire 1
        /// </summary>
        public float PositionM1Ch3
        {
            get { return positionM1Ch3; }
            set { positionM1Ch3 = value; }
        }
        float positionM1Ch3;

        /// <summary>
        /// La position du canal 4 du tracé de la mémoire 1
        /// </summary>
        public float PositionM1Ch4
        {
            get { return positionM1Ch4; }
            set { positionM1Ch4 = value; }
        }
        float positionM1Ch4;

        /// <summary>
        /// La position du canal 5 du tracé de la mémoire 1
        /// </summary>
        public float PositionM1Ch5
        {
            get { return positionM1Ch5; }
            set { positionM1Ch5 = value; }
        }
        float positionM1Ch5;

        /// <summary>
        /// La position du canal 6 du tracé de la mémoire 1
        /// </summary>
        public float PositionM1Ch6
        {
            get { return positionM1Ch6; }
            set { positionM1Ch6 = value; }
        }
        float positionM1Ch6;

        /// <summary>
        /// La position du canal 7 du tracé de la mémoire 1
        /// </summary>
        public float PositionM1Ch7
        {
            get { return positionM1Ch7; }
            set { positionM1Ch7 = value; }
        }
        float positionM1Ch7;

        /// <summary>
        /// La position du canal 8 du tracé de la mémoire 1
        /// </summary>
        public float PositionM1Ch8
        {
            get { return positionM1Ch8; }
            set { positionM1Ch8 = value; }
        }
        float positionM1Ch8;


        /// <summary>
        /// La position du canal 1 du tracé de la mémoire 2
        /// </summary>
        public float PositionM2Ch1
        {
            // The memory 2 positions form the same set again.
            get { return positionM2Ch1; }
            set { positionM2Ch1 = value; }
        }
        float positionM2Ch1;

        /// <summary>
        /// La position du canal X du tracé de la mémoire 2
        /// </summary>
        public float PositionXM2
        {
            get { return positionXM2; }
            set { positionXM2 = value; }
        }
        float positionXM2;

        /// <summary>
        /// La position du canal 2 du tracé de la mémoire 2
        /// </summary>
        public float PositionM2Ch2
        {
            get { return positionM2Ch2; }
            set { positionM2Ch2 = value; }
        }
        float positionM2Ch2;

        /// <summary>
        /// La position du canal 3 du tracé de la mémoire 2
        /// </summary>
        public float PositionM2Ch3
        {
            get { return positionM2Ch3; }
            set { positionM2Ch3 = value; }
        }
        float positionM2Ch3;

        /// <summary>
        /// La position du canal 4 du tracé de la mémoire 2
        /// </summary>
        public float PositionM2Ch4
        {
            get { return positionM2Ch4; }
            set { positionM2Ch4 = value; }
        }
        float positionM2Ch4;

        /// <summary>
        /// La position du canal 5 du tracé de la mémoire 2
        /// </summary>
        public float PositionM2Ch5
        {
            get { return positionM2Ch5; }
            set { positionM2Ch5 = value; }
        }
        float positionM2Ch5;

        /// <summary>
        /// La position du canal 6 du tracé de la mémoire 2
        /// </summary>
        public float PositionM2Ch6
        {
            get { return positionM2Ch6; }
            set { positionM2Ch6 = value; }
        }
        float positionM2Ch6;

        /// <summary>
        /// La position du canal 7 du tracé de la mémoire 2
        /// </summary>
        public float PositionM2Ch7
        {
            get { return positionM2Ch7; }
            set { positionM2Ch7 = value; }
        }
        float positionM2Ch7;

        /// <summary>
        /// La position du canal 8 du tracé de la mémoire 2
        /// </summary>
        public float PositionM2Ch8
        {
            get { return positionM2Ch8; }
            set { positionM2Ch8 = value; }
        }
        float positionM2Ch8;


        /// <summary>
        /// Delai de déclenchement
        /// </summary>
        public int TrigDelay
        {
            // Subscribed by name in the constructor, so a change goes out through
            // SetScopeTrigDelay, although the property carries none of the attributes the other
            // trigger settings have.
            get { return trigDelay; }
            set { trigDelay = value; }
        }
        int trigDelay;

        /// <summary>
        /// Position du déclenchement
        /// </summary>
        public float TrigPosition
        {
            // Not subscribed and not sent by this class.
            get { return trigPosition; }
            set { trigPosition = value; }
        }
        float trigPosition;

        /// <summary>
        /// Overwritten with GetScale(Ch1Scale) / 1000 whenever Ch1Scale changes, for example
        /// _500_mA gives 0.5. Its initializer applies only until that first change.
        /// </summary>
        public float ScaleValCh1
        {
            get { return scaleValCh1; }
            set { scaleValCh1 = value; }
        }
        float scaleValCh1 = 0.005f;

        /// <summary>
        /// Set from Ch2Scale the same way. For example, _5_W gives 5000 / 1000 = 5.
        /// </summary>
        public float ScaleValCh2
        {
            get { return scaleValCh2; }
            set { scaleValCh2 = value; }
        }
        float scaleValCh2 = 0.005f;

        /// <summary>
        /// Set from Ch3Scale. For example, _200_V gives 200000 / 1000 = 200.
        /// </summary>
        public float ScaleValCh3
        {
            get { return scaleValCh3; }
            set { scaleValCh3 = value; }
        }
        float scaleValCh3 = 0.005f;

        /// <summary>
        /// Set from Ch4Scale. For example, _10_mhp gives 10 / 1000 = 0.01.
        /// </summary>
        public float ScaleValCh4
        {
            get { return scaleValCh4; }
            set { scaleValCh4 = value; }
        }
        float scaleValCh4 = 0.005f;

        /// <summary>
        /// Set from Ch5Scale. For example, _100_mNm gives 0.1.
        /// </summary>
        public float ScaleValCh5
        {
            get { return scaleValCh5; }
            set { scaleValCh5 = value; }
        }
        float scaleValCh5 = 0.005f;

        /// <summary>
        /// Set from Ch6Scale. For example, _5000_rmin gives 5000.
        /// </summary>
        public float ScaleValCh6
        {
            get { return scaleValCh6; }
            set { scaleValCh6 = value; }
        }
        float scaleValCh6 = 0.005f;

        /// <summary>
        /// Set from Ch7Scale. For example, _1_percent gives 1.
        /// </summary>
        public float ScaleValCh7
        {
            get { return scaleValCh7; }
            set { scaleValCh7 = value; }
        }
        float scaleValCh7 = 0.005f;

        /// <summary>
        /// Set from Ch8Scale. For example, None gives 1.0 / 1000 = 0.001.
        /// </summary>
        public float ScaleValCh8
        {
            get { return scaleValCh8; }
            set { scaleValCh8 = value; }
        }
        float scaleValCh8 = 0.005f;

       
        /// <summary>
        /// dernier affichage visualisé
        /// </summary>
        DisplayModeEnum lastDisplayMode;

        /// <summary>
        /// Numero d'index du module 9063
        /// </summary>
        int module9063Index;
        #endregion
        #endregion
        #region Constantes

        #region Ordre des catégories
        /// <summary>
        /// There are fourteen distinct values, from channel 1 at 14 down to cursor data at 1. They
        /// are consts so the attributes above can use them, and XYSampling reuses CatTimeBaseOrder
        /// under its own category name.
        /// </summary>
        public const int CatChannel1Order = 14;
        public const int CatChannel2Order = 13;
        public const int CatChannel3Order = 12;
        public const int CatChannel4Order = 11;
        public const int CatChannel5Order = 10;
        public const int CatChannel6Order = 9;
        public const int CatChannel7Order = 8;
        public const int CatChannel8Order = 7;
        public const int CatTimeBaseOrder = 6;
        public const int CatTriggerOrder = 5;
        public const int CatAcquisitionOrder = 4;
        public const int CatDisplayOrder = 3;
        public const int CatShowOrder = 2;
        public const int CatShowCursorDataOrder = 1;
        #endregion

        #region Minimum
        /// <summary>
        /// Echelle minimale de tension
        /// </summary>
        public const ScaleVert VOLTAGE_MIN = ScaleVert._2_V;

        /// <summary>
        /// Echelle minimale de courant
        /// </summary>
        public const ScaleVert CURRENT_MIN = ScaleVert._50_mA;

        /// <summary>
        /// Echelle minimale de puissance
        /// </summary>
        public const ScaleVert POWER_MIN = ScaleVert._5_W;

        /// <summary>
        /// Echelle minimale de couple
        /// </summary>
        public const ScaleVert TORQUE_MIN = ScaleVert._100_mNm;

        /// <summary>
        /// Echelle minimale de vitesse
        /// </summary>
        public const ScaleVert SPEED_MIN = ScaleVert._20_rmin;   

        /// <summary>
        /// Echelle minimale de tension sur connecteur de la console
        /// </summary>
        public const ScaleVert VOLTAGE_AI_MIN = ScaleVert._01_V;

        /// <summary>
        /// Echelle minimale de courant sur connecteur de la console
        /// </summary>
        public const ScaleVert CURRENT_AI_MIN = ScaleVert._100_mA;

        /// <summary>
        /// Echelle minimale de vitesse sur connecteur de la console
        /// </summary>
        public const ScaleVert SPEED_AI_MIN = ScaleVert._50_rmin;

        /// <summary>
        /// Echelle minimale de vitesse sur entrée 89000
        /// </summary>
        public const ScaleVert SPEED89601X_AI_MIN = ScaleVert._50_rmin;

        /// <summary>
        /// Echelle minimale de couple sur entrée 8960
        /// </summary>
        public const ScaleVert TORQUE8960_AI_MIN = ScaleVert._50_mNm;  

        /// <summary>
        /// Echelle minimale de couple sur connecteur de la console
        /// </summary>
        public const ScaleVert TORQUE_AI_MIN = ScaleVert._50_mNm;

        /// <summary>
        /// Echelle minimale de frequence sur connecteur de la console
        /// </summary>
        public const ScaleVert FREQUENCY_AI_MIN = ScaleVert._2_hz;

        /// <summary>
        /// Echelle minimale du ratio sur connecteur de la console
        /// </summary>
        public const ScaleVert RATIO_AI_MIN = ScaleVert._1_percent;

        /// <summary>
        /// Echelle minimale de l'angle de phase sur connecteur de la console
        /// </summary>
        public const ScaleVert PHASEANGLE_AI_MIN = ScaleVert._2_deg;  

        /// <summary>
        /// Echelle minimale de couple sur connecteur 9061
        /// </summary>
        public const ScaleVert TORQUE_LBFIN_MIN = ScaleVert._1_mlbfin;

        /// <summary>
        /// Echelle minimale de couple sur connecteur de la console 9061
        /// </summary>
        public const ScaleVert TORQUE_AI_LBFIN_MIN = ScaleVert._05_lbfin;  

        /// <summary>
        /// Echelle minimale de power sur connecteur 9064
        /// </summary>
        public const ScaleVert POWER_PM_MIN = ScaleVert._10_mhp;  

        #endregion

        #region Maximum

        /// <summary>
        /// Echelle maximale de tension
        /// </summary>
        public const ScaleVert VOLTAGE_MAX = ScaleVert._500_V;

        /// <summary>
        /// Echelle maximale de courant
        /// </summary>
        public const ScaleVert CURRENT_MAX = ScaleVert._10000_mA;

        /// <summary>
        /// Echelle maximale de puissance
        /// </summary>
        public const ScaleVert POWER_MAX = ScaleVert._500_W;

        /// <summary>
        /// Echelle maximale de couple
        /// </summary>
        public const ScaleVert TORQUE_MAX = ScaleVert._10000_mNm;

        /// <summary>
        /// Echelle maximale de vitesse
        /// </summary>
        public const ScaleVert SPEED_MAX = ScaleVert._2000_rmin;

        /// <summary>
        /// Echelle maximale de tension sur connecteur de la console
        /// </summary>
        public const ScaleVert VOLTAGE_AI_MAX = ScaleVert._10_V;

        /// <summary>
        /// Echelle maximale de courant sur connecteur de la console
        /// </summary>
        public const ScaleVert CURRENT_AI_MAX = ScaleVert._10000_mA;

        /// <summary>
        /// Echelle maximale de vitesse sur connecteur de la console
        /// </summary>
        public const ScaleVert SPEED_AI_MAX = ScaleVert._5000_rmin;

        /// <summary>
        /// Echelle maximale de vitesse sur entrée 89000
        /// </summary>
        public const ScaleVert SPEED89601X_AI_MAX = ScaleVert._5000_rmin;

        /// <summary>
        /// Echelle maximale de couple sur entrée 8960
        /// </summary>
        public const ScaleVert TORQUE8960_AI_MAX = ScaleVert._5000_mNm;  

        /// <summary>
        /// Echelle maximale de couple sur connecteur de la console
        /// </summary>
        public const ScaleVert TORQUE_AI_MAX = ScaleVert._5000_mNm;

        /// <summary>
        /// Echelle maximale de frequence sur connecteur de la console
        /// </summary>
        public const ScaleVert FREQUENCY_AI_MAX = ScaleVert._200_hz;

        /// <summary>
        /// Echelle maximale du ratio sur connecteur de la console
        /// </summary>
        public const ScaleVert RATIO_AI_MAX = ScaleVert._100_percent;

        /// <summary>
        /// Echelle maximale de l'angle de phase sur connecteur de la console
        /// </summary>
        public const ScaleVert PHASEANGLE_AI_MAX = ScaleVert._200_deg; 

        /// <summary>
        /// Echelle maximale de couple sur connecteur 9061
        /// </summary>
        public const ScaleVert TORQUE_LBFIN_MAX = ScaleVert._100_mlbfin;

        /// <summary>
        /// Echelle maximale de couple sur connecteur de la console 9061
        /// </summary>
        public const ScaleVert TORQUE_AI_LBFIN_MAX = ScaleVert._50_mlbfin; 

        /// <summary>
        /// Echelle maximale de power sur connecteur 9064
        /// </summary>
        public const ScaleVert POWER_PM_MAX = ScaleVert._1000_mhp; 

        #endregion

        /// <summary>
        /// Numéro Type d'Entrée désactivée
        /// </summary>
        public const int OFF = -1;
        /// <summary>
        /// Numéro Type d'Entrée de tension
        /// </summary>
        public const int VOLTAGE = 0;
        /// <summary>
        /// Numéro Type d'Entrée de courant
        /// </summary>
        public const int CURRENT = 1;
        /// <summary>
        /// Numéro Type d'Entrée de puissance
        /// </summary>
        public const int POWER = 2;
        /// <summary>
        /// Numéro Type d'Entrée de couple
        /// </summary>
        public const int TORQUE = 3;
        /// <summary>
        /// Numéro Type d'Entrée de vitesse
        /// </summary>
        public const int SPEED = 4;

        /// <summary>
        /// Type AI de base
        /// </summary>        
        public const int BASE_AI_TYPES = 5;
        /// <summary>
        /// Numéro Type d'Entrée de tension sur connecteur de la console
        /// </summary>
        public const int VOLTAGE_AI = BASE_AI_TYPES; // = 5
        /// <summary>
        /// Numéro Type d'Entrée de courant sur connecteur de la console
        /// </summary>
        public const int CURRENT_AI = BASE_AI_TYPES + 1; // = 6
        /// <summary>
        /// Numéro Type d'Entrée de vitesse sur connecteur de la console
        /// </summary>
        public const int SPEED_AI = BASE_AI_TYPES + 2; // = 7
        /// <summary>
        /// Numéro Type d'Entrée de vitesse sur entrée 8961
        /// </summary>
        public const int SPEED89601X_AI = BASE_AI_TYPES + 3; // = 8
        /// <summary>
        /// Numéro Type d'Entrée de couple sur 8960
        /// </summary>
        public const int TORQUE8960_AI = BASE_AI_TYPES + 4; // = 9
        /// <summary> 
        /// Numéro Type d'Entrée de couple sur connecteur de la console
        /// </summary>
        public const int TORQUE_AI = BASE_AI_TYPES + 5; // = 10
        /// <summary> 
        /// Numéro Type d'Entrée de fréquence sur connecteur de la console
        /// </summary>
        public const int FREQUENCY_AI = BASE_AI_TYPES + 6; // = 11
        /// <summary> 
        /// Numéro Type d'Entrée de ratio sur connecteur de la console
        /// </summary>
        public const int RATIO_AI = BASE_AI_TYPES + 7; // = 12
        /// <summary> 
        /// Numéro Type d'Entrée d'angle de phase sur connecteur de la console
        /// </summary>
        public const int PHASEANGLE_AI = BASE_AI_TYPES + 8; // = 13

        /// <summary> 
        /// Numéro Type d'Entrée de couple sur 9061
        /// </summary>
        public const int TORQUE_LBFIN = BASE_AI_TYPES + 9; // = 14
        
        /// <summary> 
        /// Numéro Type d'Entrée de couple sur connecteur de la console 9061
        /// </summary>
        public const int TORQUE_AI_LBFIN = BASE_AI_TYPES + 10; // = 15

         /// <summary> 
        /// Numéro Type d'Entrée de puissance sur connecteur 9064
        /// </summary>
        public const int POWER_PM = BASE_AI_TYPES + 11; // = 16  
        #endregion
        #endregion

        #region Méthodes

        /// <summary>
        /// Retourne la valeur de l'intervalle de l'échelle des voies
        /// </summary>
        /// <param name="scale"></param>
        /// <returns></returns>
        public static float GetScale(ScaleVert scale)
        {
            // Maps each named member to a number, and OnSettingsChanged divides that number by
            // 1000 to get ScaleValChN. Volt, watt, speed, hertz, percent and degree members return
            // 1000 times the number in their name (_2_V gives 2000). The mA, mNm and mhp members
            // return their number as written (_50_mA gives 50). None and any unnamed value return
            // 1.0.
            switch (scale)
            {
                // None gives 1.0, the same as the fall-through after the switch, so an OFF channel
                // gets a scale value of 0.001.
                case ScaleVert.None:
                    return 1.0f;

                // Volts
                case ScaleVert._01_V:
                    // Volts: 100 for _01_V up to 500000 for _500_V, that is 0.1 to 500 after the
                    // division.
                    return 100;
                case ScaleVert._02_V:
                    return 200;
                case ScaleVert._05_V:
                    return 500;
                case ScaleVert._1_V:
                    return 1000;
                case ScaleVert._2_V:
                    return 2000;
                case ScaleVert._5_V:
                    return 5000;
                case ScaleVert._10_V:
                    return 10000;
                case ScaleVert._20_V:
                    return 20000;
                case ScaleVert._50_V:
                    return 50000;
                case ScaleVert._100_V:
                    return 100000;
                case ScaleVert._200_V:
                    return 200000;
                case ScaleVert._500_V:
                    return 500000;

                // Ampères
                case ScaleVert._50_mA:
                    // Current: the figure in mA as written, so _10000_mA gives 10000, which
                    // becomes 10 after the division.
                    return 50;
                case ScaleVert._100_mA:
                    return 100;
                case ScaleVert._200_mA:
                    return 200;
                case ScaleVert._500_mA:
                    return 500;
                case ScaleVert._1000_mA:
                    return 1000;
                case ScaleVert._2000_mA:
                    return 2000;
                case ScaleVert._5000_mA:
                    return 5000;
                case ScaleVert._10000_mA:
                    return 10000;

                // Watts
                case ScaleVert._5_W:
                    // Watts: _5_W gives 5000, up to _500_W, which gives 500000.
                    return 5000;
                case ScaleVert._10_W:
                    return 10000;
                case ScaleVert._20_W:
                    return 20000;
                case ScaleVert._50_W:
                    return 50000;
                case ScaleVert._100_W:
                    return 100000;
                case ScaleVert._200_W:
                    return 200000;
                case ScaleVert._500_W:
                    return 500000;

                // Horsepowers
                case ScaleVert._10_mhp:
                    // mhp members return their number as written: 10 up to 1000.
                    return 10;
                case ScaleVert._20_mhp:
                    return 20;
                case ScaleVert._50_mhp:
                    return 50;
                case ScaleVert._100_mhp:
                    return 100;
                case ScaleVert._200_mhp:
                    return 200;
                case ScaleVert._500_mhp:
                    return 500;
                case ScaleVert._1000_mhp:
                    return 1000;

                // Newton mètres
                case ScaleVert._50_mNm:
                    // mNm members return their number as written, from _50_mNm at 50 to _10000_mNm
                    // at 10000.
                    return 50;
                case ScaleVert._100_mNm:
                    return 100;
                case ScaleVert._200_mNm:
                    return 200;
                case ScaleVert._500_mNm:
                    return 500;
                case ScaleVert._1000_mNm:
                    return 1000;
                case ScaleVert._2000_mNm:
                    return 2000;
                case ScaleVert._5000_mNm:
                    return 5000;
                case ScaleVert._10000_mNm:
                    return 10000;

                // Lbf In
                case ScaleVert._05_lbfin:
                    // _05_lbfin returns 500, and each mlbfin member returns 1000 times its number,
                    // for example _20_mlbfin gives 20000.
                    return 500;
                case ScaleVert._1_mlbfin:
                    return 1000;
                case ScaleVert._2_mlbfin:
                    return 2000;
                case ScaleVert._5_mlbfin:
                    return 5000;
                case ScaleVert._10_mlbfin:
                    return 10000;
                case ScaleVert._20_mlbfin:
                    return 20000;
                case ScaleVert._50_mlbfin:
                    return 50000;
                case ScaleVert._100_mlbfin:
                    return 100000;

                // tr.min-1
                case ScaleVert._20_rmin:
                    // Speed: 20000 for _20_rmin up to 5000000 for _5000_rmin, that is 20 to 5000
                    // after the division.
                    return 20000;
                case ScaleVert._50_rmin:
                    return 50000;
                case ScaleVert._100_rmin:
                    return 100000;
                case ScaleVert._200_rmin:
                    return 200000;
                case ScaleVert._500_rmin:
                    return 500000;
                case ScaleVert._1000_rmin:
                    return 1000000;
                case ScaleVert._2000_rmin:
                    return 2000000;
                case ScaleVert._5000_rmin:
                    return 5000000;

                // Hertz
                case ScaleVert._2_hz:
                    // Hertz: _2_hz gives 2000, up to _200_hz, which gives 200000.
                    return 2000;
                case ScaleVert._5_hz:
                    return 5000;
                case ScaleVert._10_hz:
                    return 10000;
                case ScaleVert._20_hz:
                    return 20000;
                case ScaleVert._50_hz:
                    return 50000;
                case ScaleVert._100_hz:
                    return 100000;
                case ScaleVert._200_hz:
                    return 200000;

                // Pourcentages
                case ScaleVert._1_percent:
                    // Percent: _1_percent gives 1000, and _100_percent gives 100000.
                    return 1000;
                case ScaleVert._2_percent:
                    return 2000;
                case ScaleVert._5_percent:
                    return 5000;
                case ScaleVert._10_percent:
                    return 10000;
                case ScaleVert._20_percent:
                    return 20000;
                case ScaleVert._50_percent:
                    return 50000;
                case ScaleVert._100_percent:
                    return 100000;

                // Degrés
                case ScaleVert._2_deg:
                    // Degrees: _2_deg gives 2000, up to _200_deg, which gives 200000.
                    return 2000;
                case ScaleVert._5_deg:
                    return 5000;
                case ScaleVert._10_deg:
                    return 10000;
                case ScaleVert._20_deg:
                    return 20000;
                case ScaleVert._50_deg:
                    return 50000;
                case ScaleVert._100_deg:
                    return 100000;
                case ScaleVert._200_deg:
                    return 200000;
            }
            // Reached only by a number cast to ScaleVert that names no member, which gets 1.0 like
            // None.
            return 1.0f;
        }
        #endregion        


        #region Updates
        /// <summary>
        /// Met à jour la liste des sources de déclenchement
        /// </summary>
        public void UpdateTrigSource()
        {
            // Counts the channels that qualify as hardware sources, and also serves as the next
            // free slot in allowedValues.
            int numberOfAllowedValues = 0;
            // All three arrays are sized for eight channels. Index i holds channel i + 1 in each,
            // so inputs[i] and allSources[i] describe the same channel.
            LVEc.LVEmsScope.Input[] inputs = new LVEc.LVEmsScope.Input[8];
            SourceEnum[] allowedValues = new SourceEnum[8];
            SourceEnum[] allSources = new SourceEnum[8];
            
            // The current source is read before any list changes, so it can be checked against the
            // list that is about to be built.
            SourceEnum trigSource = (SourceEnum)this["TrigSource"].Value;
                        
            //On a vraiment pas envie de changer la source de déclenchement
            bool keepTrigSource = (trigSource == SourceEnum.Ext);

             
            // Inputs are read through the setting indexer rather than the backing fields.
            inputs[0] = (LVEc.LVEmsScope.Input)this["Ch1Input"].Value;
            inputs[1] = (LVEc.LVEmsScope.Input)this["Ch2Input"].Value;
            inputs[2] = (LVEc.LVEmsScope.Input)this["Ch3Input"].Value;
            inputs[3] = (LVEc.LVEmsScope.Input)this["Ch4Input"].Value;
            inputs[4] = (LVEc.LVEmsScope.Input)this["Ch5Input"].Value;
            inputs[5] = (LVEc.LVEmsScope.Input)this["Ch6Input"].Value;
            inputs[6] = (LVEc.LVEmsScope.Input)this["Ch7Input"].Value;
            inputs[7] = (LVEc.LVEmsScope.Input)this["Ch8Input"].Value;

            allSources[0] = SourceEnum.Ch1;
            allSources[1] = SourceEnum.Ch2;
            allSources[2] = SourceEnum.Ch3;
            allSources[3] = SourceEnum.Ch4;
            allSources[4] = SourceEnum.Ch5;
            allSources[5] = SourceEnum.Ch6;
            allSources[6] = SourceEnum.Ch7;
            allSources[7] = SourceEnum.Ch8;

            //Trigger hardware
            if (((TrigTypeEnum)this["TrigType"].Value) == TrigTypeEnum.Hardware)
            {
                // Only under a hardware trigger does a channel's input type decide whether the
                // channel can be a source.
                for (int i = 0; i < 8; i++)
                {
                    // The five input types listed here disqualify a channel. Any other input type
                    // qualifies, OFF included.
                    if (inputs[i] != LVEc.LVEmsScope.Input.SPEED89000 &&  //base de temps non interne
                        inputs[i] != LVEc.LVEmsScope.Input.SPEED89610 &&  //base de temps non interne
                        inputs[i] != LVEc.LVEmsScope.Input.TORQUE8960 &&  //base de temps non interne
                        inputs[i] != LVEc.LVEmsScope.Input.TORQUE8960_FULLTORQUE && //base de temps non interne
                        inputs[i] != LVEc.LVEmsScope.Input.SPEED_AI) //0->5 volts entrée sur connecteur console
                                       
                    {
                        // Qualifying sources are packed at the front in channel order. For
                        // example, if only Ch2 and Ch5 qualify, allowedValues starts with Ch2 and
                        // Ch5 and the count ends at 2.
                        allowedValues[numberOfAllowedValues] = allSources[i];
                        // The current source is kept when its channel qualifies. keepTrigSource is
                        // already true if the source was Ext.
                        if (trigSource == allSources[i])   //trigger sur canal de l'entrée valide
                        {
                            //Pas besoin de changer de source de déclenchement
                            keepTrigSource = true;
                        }
                        numberOfAllowedValues++;
                    }
                }


                // One extra slot is reserved so Ext is always offered last. With Ch2 and Ch5
                // qualifying, the list becomes Ch2, Ch5, Ext.
                this["TrigSource"].AllowedEnumValues = new object[numberOfAllowedValues + 1];
                for (int i = 0; i < numberOfAllowedValues; i++)
                {
                    ((object[])this["TrigSource"].AllowedEnumValues)[i] = allowedValues[i]; //zone pour ajouter une entrée
                }

                ((object[])this["TrigSource"].AllowedEnumValues)[numberOfAllowedValues] = SourceEnum.Ext;

                //Si la source dedéclenchement n'était pas valide, on en prend une qui l'est
                if (keepTrigSource == false)
                {
                    // A source that no longer qualifies is replaced by the first qualifying
                    // channel in channel order.
                    this["TrigSource"].Value = allowedValues[0];
                }
            }
            else //Si on eest en trigger software, on peut déclencher sur toutes les sources
            {
                // Under a software trigger every channel plus Ext is offered whatever the inputs
                // are, and the current value is left unchanged.
                this["TrigSource"].AllowedEnumValues = new object[] {
                    SourceEnum.Ch1,
                    SourceEnum.Ch2,
                    SourceEnum.Ch3,
                    SourceEnum.Ch4,
                    SourceEnum.Ch5,
                    SourceEnum.Ch6,
                    SourceEnum.Ch7,
                    SourceEnum.Ch8,
                    SourceEnum.Ext
                };
            }

        }

        /// <summary>
        /// Indique si la source externe n'a pas de base de temps interne (pas de déclenchement matériel possible)
        /// </summary>
        private static bool IsSourceExtWithoutHardwareTrig(LVEc.LVEmsScope.SourceExt source)
        {
            // Five SourceExt members are treated as unusable with a hardware trigger. None is not
            // among them, so it always survives the filter in UpdateSourceTrigExt.
            return source == LVEc.LVEmsScope.SourceExt.Speed89000 ||
                   source == LVEc.LVEmsScope.SourceExt.Speed89610 ||
                   source == LVEc.LVEmsScope.SourceExt.Torque8960Base ||
                   source == LVEc.LVEmsScope.SourceExt.Torque8960 ||
                   source == LVEc.LVEmsScope.SourceExt.SpeedAI;
        }

        /// <summary>
        /// Met à jour la liste des sources de déclenchement externes
        /// </summary>
        private void UpdateSourceTrigExt()
        {
            // The current external source is read before the allowed list changes, so it can be
            // tested afterwards.
            LVEc.LVEmsScope.SourceExt trigSourceExt = (LVEc.LVEmsScope.SourceExt)this["TrigSourceExt"].Value;
            // Enum.GetValues returns every SourceExt member, sorted by value, and both branches
            // start from it.
            Array allSourcesExt = Enum.GetValues(typeof(LVEc.LVEmsScope.SourceExt));

            if (((TrigTypeEnum)this["TrigType"].Value) == TrigTypeEnum.Hardware)
            {
                // Under a hardware trigger, only the members the helper does not flag are kept, in
                // their original order.
                List<object> allowedValues = new List<object>();
                foreach (LVEc.LVEmsScope.SourceExt source in allSourcesExt)
                {
                    if (!IsSourceExtWithoutHardwareTrig(source))
                    {
                        allowedValues.Add(source);
                    }
                }
                // The list is turned into an object array, the same form UpdateTrigSource casts
                // AllowedEnumValues to.
                this["TrigSourceExt"].AllowedEnumValues = allowedValues.ToArray();

                //il faut changer la source du déclenchement car on n'est plus capable de déclencher sur cette source
                if (IsSourceExtWithoutHardwareTrig(trigSourceExt))
                {
                    // A source that can no longer trigger falls back to None, which the hardware
                    // list always contains.
                    this["TrigSourceExt"].Value = LVEc.LVEmsScope.SourceExt.None;
                }
            }
            else
            {
                // Under a software trigger every member, None included, is offered. CopyTo boxes
                // each value into the object array.
                object[] allowedValues = new object[allSourcesExt.Length];
                allSourcesExt.CopyTo(allowedValues, 0);
                this["TrigSourceExt"].AllowedEnumValues = allowedValues;
            }
               
         }
        
        /// <summary>
        /// Met à jour l'interface : seuille le bon objet à afficher (XY ou base de temps)
        /// </summary>
        public void UpdateInterface()
        {
            // All seven settings are hidden first. Only one of TimeBase and XYSampling is turned
            // back on below, so the other five remain hidden after every call.
            this["TimeBase"].Visible = false;
            this["XYSampling"].Visible = false;
            this["Cursors"].Visible = false;
            this["ShowLastAcq"].Visible = false;
            this["ViewMemories"].Visible = false;
            this["CurrentData"].Visible = false;
            this["ZoomPanel"].Visible = false;

            // Reads the backing field that the XYMode property returns: OFF shows the time base,
            // and any other value shows XY sampling.
            if (xyMode == LVEc.LVEmsScope.OnOffEnumFullText.OFF)
            {
                this["TimeBase"].Visible = true;
            }
            else
            {
                this["XYSampling"].Visible = true;
            }

            // UpdateReadOnly runs last, so the read-only flags reflect the mode just applied.
            UpdateReadOnly();
        }

        /// <summary>
        /// Change la liste des échelles suivant le type de voie. La liste des échelles minimales et maximales sont fixées par les constantes en début de la classe 
        /// </summary>
        /// <param name="channel">Le numéro de la voie 1 à 8</param>
        /// <param name="inputType">Le type de la voie . 0 = Volts, 1 = Ampères</param>
        public void ChangeScaleList(int channel, int inputType)
        {
            // channel is zero-based here: 0 selects Ch1Scale and 7 selects Ch8Scale. Any other
            // number leaves the name empty.
            String channelScale = "";
            switch (channel)
            {
                case 0:
                    channelScale = "Ch1Scale";
                    break;
                case 1:
                    channelScale = "Ch2Scale";
                    break;
                case 2:
                    channelScale = "Ch3Scale";
                    break;
                case 3:
                    channelScale = "Ch4Scale";
                    break;
                case 4:
                    channelScale = "Ch5Scale";
                    break;
                case 5:
                    channelScale = "Ch6Scale";
                    break;
                case 6:
                    channelScale = "Ch7Scale";
                    break;
                case 7:
                    channelScale = "Ch8Scale";
                    break;
            }

            // inputType takes this class's input-type constants, from OFF = -1 to POWER_PM = 16. A
            // value with no case leaves the channel's list and value unchanged.
            switch (inputType)
            {
                // Désactivée
                case OFF:
                    // OFF narrows the list to None alone and sets Bottom, Up and Value to None,
                    // which leaves nothing for the user to choose.
                    this[channelScale].AllowedEnumValues = new object[] { 
                        TallaRelNewSettings.ScaleVert.None };
                    this[channelScale].Bottom = TallaRelNewSettings.ScaleVert.None;
                    this[channelScale].Up = TallaRelNewSettings.ScaleVert.None;
                    this[channelScale].Value = TallaRelNewSettings.ScaleVert.None;

                    break;

                // Volts
                case VOLTAGE:
                    // Each case sets the allowed list, then Bottom and Up, then a starting Value
                    // taken from inside the list. The bounds here are literals equal to
                    // VOLTAGE_MIN and VOLTAGE_MAX, so editing those constants alone changes
                    // nothing in this method.
                    this[channelScale].AllowedEnumValues = new object[] { 
                        TallaRelNewSettings.ScaleVert._2_V, TallaRelNewSettings.ScaleVert._5_V, TallaRelNewSettings.ScaleVert._10_V, 
                        TallaRelNewSettings.ScaleVert._20_V, TallaRelNewSettings.ScaleVert._50_V, TallaRelNewSettings.ScaleVert._100_V, 
                        TallaRelNewSettings.ScaleVert._200_V, TallaRelNewSettings.ScaleVert._500_V };

                    this[channelScale].Bottom = TallaRelNewSettings.ScaleVert._2_V;
                    this[channelScale].Up = TallaRelNewSettings.ScaleVert._500_V;
                    // Value resets to _50_V on every call, which discards the channel's previous
                    // scale. UnitsChanged restores the previous scale afterwards for the channels
                    // it rebuilds.
                    this[channelScale].Value = TallaRelNewSettings.ScaleVert._50_V;

                    break;

                // Ampères
                case CURRENT:
                    // Eight current steps from _50_mA to _10000_mA, starting at _500_mA, which
                    // gives a scale value of 0.5.
                    this[channelScale].AllowedEnumValues = new object[] {
                        TallaRelNewSettings.ScaleVert._50_mA, TallaRelNewSettings.ScaleVert._100_mA,TallaRelNewSettings.ScaleVert._200_mA,
                        TallaRelNewSettings.ScaleVert._500_mA,TallaRelNewSettings.ScaleVert._1000_mA, TallaRelNewSettings.ScaleVert._2000_mA,
                        TallaRelNewSettings.ScaleVert._5000_mA, TallaRelNewSettings.ScaleVert._10000_mA };

                    this[channelScale].Bottom = TallaRelNewSettings.ScaleVert._50_mA;
                    this[channelScale].Up = TallaRelNewSettings.ScaleVert._10000_mA;
                    this[channelScale].Value = TallaRelNewSettings.ScaleVert._500_mA;

                    break;

                // Watts
                case POWER:
                    // Seven watt steps, starting at _50_W.
                    this[channelScale].AllowedEnumValues = new object[] { 
                        TallaRelNewSettings.ScaleVert._5_W, TallaRelNewSettings.ScaleVert._10_W, TallaRelNewSettings.ScaleVert._20_W,
                        TallaRelNewSettings.ScaleVert._50_W, TallaRelNewSettings.ScaleVert._100_W, TallaRelNewSettings.ScaleVert._200_W,
                        TallaRelNewSettings.ScaleVert._500_W };

                    this[channelScale].Bottom = TallaRelNewSettings.ScaleVert._5_W;
                    this[channelScale].Up = TallaRelNewSettings.ScaleVert._500_W;
                    this[channelScale].Value = TallaRelNewSettings.ScaleVert._50_W;

                    break;
                // Horsepowers
                case POWER_PM:
                    // POWER_PM is handled among the base types even though its constant is 16. It
                    // starts at _500_mhp, near the top of its range.
                    this[channelScale].AllowedEnumValues = new object[] { 
                                                                          TallaRelNewSettings.ScaleVert._10_mhp, TallaRelNewSettings.ScaleVert._20_mhp, TallaRelNewSettings.ScaleVert._50_mhp,
                                                                          TallaRelNewSettings.ScaleVert._100_mhp,TallaRelNewSettings.ScaleVert._200_mhp, TallaRelNewSettings.ScaleVert._500_mhp,
                                                                          TallaRelNewSettings.ScaleVert._1000_mhp};

                    this[channelScale].Bottom = TallaRelNewSettings.ScaleVert._10_mhp;
                    this[channelScale].Up = TallaRelNewSettings.ScaleVert._1000_mhp;
                    this[channelScale].Value = TallaRelNewSettings.ScaleVert._500_mhp;

                    break;
                // Newton mètres
                case TORQUE:
                    // The plain torque list starts at _100_mNm, one step above the console torque
                    // list, and goes up to _10000_mNm.
                    this[channelScale].AllowedEnumValues = new object[] { 
                        TallaRelNewSettings.ScaleVert._100_mNm,TallaRelNewSettings.ScaleVert._200_mNm, 
                        TallaRelNewSettings.ScaleVert._500_mNm,TallaRelNewSettings.ScaleVert._1000_mNm,TallaRelNewSettings.ScaleVert._2000_mNm, 
                        TallaRelNewSettings.ScaleVert._5000_mNm,TallaRelNewSettings.ScaleVert._10000_mNm };
                    this[channelScale].Bottom = TallaRelNewSettings.ScaleVert._100_mNm;
                    this[channelScale].Up = TallaRelNewSettings.ScaleVert._10000_mNm;
                    this[channelScale].Value = TallaRelNewSettings.ScaleVert._500_mNm;

                    break;

                // tr.min-1
                case SPEED:
                    // The plain speed list ends at _2000_rmin. The console speed types below go up
                    // to _5000_rmin.
                    this[channelScale].AllowedEnumValues = new object[] { 
                        TallaRelNewSettings.ScaleVert._20_rmin,TallaRelNewSettings.ScaleVert._50_rmin,TallaRelNewSettings.ScaleVert._100_rmin,
                        TallaRelNewSettings.ScaleVert._200_rmin,TallaRelNewSettings.ScaleVert._500_rmin, TallaRelNewSettings.ScaleVert._1000_rmin,
                        TallaRelNewSettings.ScaleVert._2000_rmin };
                    this[channelScale].Bottom = TallaRelNewSettings.ScaleVert._20_rmin;
                    this[channelScale].Up = TallaRelNewSettings.ScaleVert._2000_rmin;  
                    this[channelScale].Value = TallaRelNewSettings.ScaleVert._500_rmin;

                    break;

                // Volts sur connecteur de la console
                case VOLTAGE_AI:
                    // Seven console voltage steps from _01_V to _10_V, starting at _2_V, so the
                    // scale value starts at 2.
                    this[channelScale].AllowedEnumValues = new object[] { 
                        TallaRelNewSettings.ScaleVert._01_V, TallaRelNewSettings.ScaleVert._02_V, TallaRelNewSettings.ScaleVert._05_V,
                        TallaRelNewSettings.ScaleVert._1_V, TallaRelNewSettings.ScaleVert._2_V, TallaRelNewSettings.ScaleVert._5_V, 
                        TallaRelNewSettings.ScaleVert._10_V };
                    this[channelScale].Bottom = TallaRelNewSettings.ScaleVert._01_V;
                    this[channelScale].Up = TallaRelNewSettings.ScaleVert._10_V;  
                    this[channelScale].Value = TallaRelNewSettings.ScaleVert._2_V;
                    break;

                // Courant sur connecteur de la console
                case CURRENT_AI:
                    // The console current list drops _50_mA and starts at _2000_mA.
                    this[channelScale].AllowedEnumValues = new object[] { 
                        TallaRelNewSettings.ScaleVert._100_mA, TallaRelNewSettings.ScaleVert._200_mA, TallaRelNewSettings.ScaleVert._500_mA,
                        TallaRelNewSettings.ScaleVert._1000_mA, TallaRelNewSettings.ScaleVert._2000_mA, TallaRelNewSettings.ScaleVert._5000_mA, 
                        TallaRelNewSettings.ScaleVert._10000_mA };
                    this[channelScale].Bottom = TallaRelNewSettings.ScaleVert._100_mA;
                    this[channelScale].Up = TallaRelNewSettings.ScaleVert._10000_mA;  
                    this[channelScale].Value = TallaRelNewSettings.ScaleVert._2000_mA;
                    break;

                // Couple sur connecteur de la console
                case TORQUE8960_AI:
                // TORQUE8960_AI and TORQUE_AI share one list, from _50_mNm to _5000_mNm.
                case TORQUE_AI:
                    this[channelScale].AllowedEnumValues = new object[] { 
                        TallaRelNewSettings.ScaleVert._50_mNm,TallaRelNewSettings.ScaleVert._100_mNm,TallaRelNewSettings.ScaleVert._200_mNm, 
                        TallaRelNewSettings.ScaleVert._500_mNm,TallaRelNewSettings.ScaleVert._1000_mNm,TallaRelNewSettings.ScaleVert._2000_mNm, 
                        TallaRelNewSettings.ScaleVert._5000_mNm };
                    this[channelScale].Bottom = TallaRelNewSettings.ScaleVert._50_mNm;
                    this[channelScale].Up = TallaRelNewSettings.ScaleVert._5000_mNm;
                    this[channelScale].Value = TallaRelNewSettings.ScaleVert._500_mNm;
                    break;

                // Vitesse sur connecteur de la console
                case SPEED_AI:
                // SPEED_AI and SPEED89601X_AI share one list, from _50_rmin to _5000_rmin.
                case SPEED89601X_AI:
                    this[channelScale].AllowedEnumValues = new object[] { 
                        TallaRelNewSettings.ScaleVert._50_rmin,TallaRelNewSettings.ScaleVert._100_rmin,TallaRelNewSettings.ScaleVert._200_rmin,
                        TallaRelNewSettings.ScaleVert._500_rmin, TallaRelNewSettings.ScaleVert._1000_rmin,TallaRelNewSettings.ScaleVert._2000_rmin, 
                        TallaRelNewSettings.ScaleVert._5000_rmin };
                    this[channelScale].Bottom = TallaRelNewSettings.ScaleVert._50_rmin;
                    this[channelScale].Up = TallaRelNewSettings.ScaleVert._5000_rmin;  
                    this[channelScale].Value = TallaRelNewSettings.ScaleVert._500_rmin;
                    break;

                // Frequence sur connecteur de la console
                case FREQUENCY_AI:
                    // Frequency steps run from 2 to 200 Hz and start at _20_hz.
                    this[channelScale].AllowedEnumValues = new object[] { 
                        TallaRelNewSettings.ScaleVert._2_hz,TallaRelNewSettings.ScaleVert._5_hz, TallaRelNewSettings.ScaleVert._10_hz, 
                        TallaRelNewSettings.ScaleVert._20_hz,TallaRelNewSettings.ScaleVert._50_hz,TallaRelNewSettings.ScaleVert._100_hz, 
                        TallaRelNewSettings.ScaleVert._200_hz };
                    this[channelScale].Bottom = TallaRelNewSettings.ScaleVert._2_hz;
                    this[channelScale].Up = TallaRelNewSettings.ScaleVert._200_hz;  
                    this[channelScale].Value = TallaRelNewSettings.ScaleVert._20_hz;
                    break;

                // Ratio sur connecteur de la console
                case RATIO_AI:
                    // Ratio steps run from 1 to 100 percent and start at _20_percent.
                    this[channelScale].AllowedEnumValues = new object[] { 
                        TallaRelNewSettings.ScaleVert._1_percent, TallaRelNewSettings.ScaleVert._2_percent, TallaRelNewSettings.ScaleVert._5_percent,
                        TallaRelNewSettings.ScaleVert._10_percent, TallaRelNewSettings.ScaleVert._20_percent,TallaRelNewSettings.ScaleVert._50_percent, 
                        TallaRelNewSettings.ScaleVert._100_percent };
                    this[channelScale].Bottom = TallaRelNewSettings.ScaleVert._1_percent;
                    this[channelScale].Up = TallaRelNewSettings.ScaleVert._100_percent;  
                    this[channelScale].Value = TallaRelNewSettings.ScaleVert._20_percent;
                    break;

                // Angle de phase sur connecteur de la console
                case PHASEANGLE_AI:
                    // Phase angle steps run from 2 to 200 degrees and start at _50_deg.
                    this[channelScale].AllowedEnumValues = new object[] { 
                        TallaRelNewSettings.ScaleVert._2_deg,TallaRelNewSettings.ScaleVert._5_deg, TallaRelNewSettings.ScaleVert._10_deg, 
                        TallaRelNewSettings.ScaleVert._20_deg,TallaRelNewSettings.ScaleVert._50_deg,TallaRelNewSettings.ScaleVert._100_deg, 
                        TallaRelNewSettings.ScaleVert._200_deg };
                    this[channelScale].Bottom = TallaRelNewSettings.ScaleVert._2_deg;
                    this[channelScale].Up = TallaRelNewSettings.ScaleVert._200_deg;  
                    this[channelScale].Value = TallaRelNewSettings.ScaleVert._50_deg;
                    break;

                // Couple sur EMS9061
                case TORQUE_LBFIN:
                    // Unlike the other cases, the starting Value is the bottom of the range,
                    // _1_mlbfin.
                    this[channelScale].AllowedEnumValues = new object[] { 
                        TallaRelNewSettings.ScaleVert._1_mlbfin,TallaRelNewSettings.ScaleVert._2_mlbfin, TallaRelNewSettings.ScaleVert._5_mlbfin, 
                        TallaRelNewSettings.ScaleVert._10_mlbfin,TallaRelNewSettings.ScaleVert._20_mlbfin,TallaRelNewSettings.ScaleVert._50_mlbfin, 
                        TallaRelNewSettings.ScaleVert._100_mlbfin };
                    this[channelScale].Bottom = TallaRelNewSettings.ScaleVert._1_mlbfin;
                    this[channelScale].Up = TallaRelNewSettings.ScaleVert._100_mlbfin;
                    this[channelScale].Value = TallaRelNewSettings.ScaleVert._1_mlbfin;
                    break;

                // Couple sur EMS9061 sur connecteur de la console
                case TORQUE_AI_LBFIN:
                    // This list starts with _05_lbfin and ends at _50_mlbfin, one member short of
                    // the TORQUE_LBFIN top, and starts at _10_mlbfin.
                    this[channelScale].AllowedEnumValues = new object[] { 
                        TallaRelNewSettings.ScaleVert._05_lbfin,TallaRelNewSettings.ScaleVert._1_mlbfin,TallaRelNewSettings.ScaleVert._2_mlbfin, 
                        TallaRelNewSettings.ScaleVert._5_mlbfin,TallaRelNewSettings.ScaleVert._10_mlbfin, TallaRelNewSettings.ScaleVert._20_mlbfin, 
                        TallaRelNewSettings.ScaleVert._50_mlbfin };
                    this[channelScale].Bottom = TallaRelNewSettings.ScaleVert._05_lbfin;
                    this[channelScale].Up = TallaRelNewSettings.ScaleVert._50_mlbfin;
                    this[channelScale].Value = TallaRelNewSettings.ScaleVert._10_mlbfin;
                    break;
            }

            return;
        }   

        /// <summary>
        /// Met à jour la lecture seule des paramètres suivant la configuration actuelle
        /// </summary>
        public void UpdateReadOnly()
        {
            // Integer input codes are stored so the loop below can compare them with plain
            // numbers.
            int[] inputs = new int[8];
            bool channel1Or2Off;
            bool XYmode;
            bool trigSourceExt;
            bool trigSourceExtNone;
            bool trigSourceExtPowerAI9064;
            bool filtration;
            bool peakDetectRefused;

            inputs[0] = (int)((LVEc.LVEmsScope.Input)this["Ch1Input"].Value);
            inputs[1] = (int)((LVEc.LVEmsScope.Input)this["Ch2Input"].Value);
            inputs[2] = (int)((LVEc.LVEmsScope.Input)this["Ch3Input"].Value);
            inputs[3] = (int)((LVEc.LVEmsScope.Input)this["Ch4Input"].Value);
            inputs[4] = (int)((LVEc.LVEmsScope.Input)this["Ch5Input"].Value);
            inputs[5] = (int)((LVEc.LVEmsScope.Input)this["Ch6Input"].Value);
            inputs[6] = (int)((LVEc.LVEmsScope.Input)this["Ch7Input"].Value);
            inputs[7] = (int)((LVEc.LVEmsScope.Input)this["Ch8Input"].Value);

            // XY mode needs both of the first two channels, so either one being OFF is enough to
            // lock XYMode.
            channel1Or2Off = ((LVEc.LVEmsScope.Input)this["Ch1Input"].Value == LVEc.LVEmsScope.Input.OFF ||
                           (LVEc.LVEmsScope.Input)this["Ch2Input"].Value == LVEc.LVEmsScope.Input.OFF);

            // Each flag is read once here, from the setting values, and the read-only rules below
            // reuse them.
            XYmode = ((LVEc.LVEmsScope.OnOffEnumFullText)this["XYMode"].Value == LVEc.LVEmsScope.OnOffEnumFullText.ON);
            trigSourceExt = ((SourceEnum)this["TrigSource"].Value == SourceEnum.Ext);
            trigSourceExtNone = ((LVEc.LVEmsScope.SourceExt)this["TrigSourceExt"].Value == LVEc.LVEmsScope.SourceExt.None);
            trigSourceExtPowerAI9064 = ((LVEc.LVEmsScope.SourceExt)this["TrigSourceExt"].Value == LVEc.LVEmsScope.SourceExt.PowerAI9064);
            filtration = ((LVEc.LVEmsScope.OnOffEnumFullText)this["Filtration"].Value == LVEc.LVEmsScope.OnOffEnumFullText.ON);

            // Counts distinct input codes, not channels: three channels on the same code add one.
            int numberOfInputsUsed = 0;
            // Cleared as soon as a blocking code or a hardware trigger is seen, and never set
            // back.
            bool peakOK = true;

            // Codes 1 to 21 are scanned. A channel whose code is outside that range is never
            // counted and never blocks peak detect.
            for (int numberOfInput = 1; numberOfInput < 22; numberOfInput++)
            {
                bool inputUsed = false;
                for (int i = 0; i < 8; i++)
                {
                    // Codes 1 to 8 and 13 to 20 are counted as used. Codes 9 to 12 and 21 go to
                    // the other branch, where they are never counted but can clear peakOK.
                    if (numberOfInput < 9 || (numberOfInput > 12 && numberOfInput < 21))
                    {
                        // An external trigger source whose integer value equals the loop's code
                        // also marks that code as used, but only while TrigSource is Ext.
                        if (inputs[i] == numberOfInput || (((int)this["TrigSourceExt"].Value) == numberOfInput && trigSourceExt == true))
                        {
                            inputUsed = true;
                        }
                    }
                    else
                    {
                        // The hardware-trigger test does not depend on the code or the channel.
                        // Under TrigType Hardware, peakOK is always cleared, so peak detect is
                        // refused for every hardware-triggered setup.
                        if (inputs[i] == numberOfInput || 
                            (((int)this["TrigSourceExt"].Value) == numberOfInput && trigSourceExt == true) ||
                            ((TrigTypeEnum)this["TrigType"].Value == TrigTypeEnum.Hardware))
                        {
                            peakOK = false;
                        }
                    }
                }


                if (inputUsed == true)
                {
                    numberOfInputsUsed++;
                }
            }
            // Peak detect is refused if more than four distinct codes are in use, peakOK was
            // cleared, the time base is below _2_ms, or filtration is ON. For example, five
            // channels on codes 1 to 5 give a count of 5 and a refusal.
            if (numberOfInputsUsed > 4 ||
                peakOK == false ||
                ((int)this["TimeBase"].Value < (int)TimeBaseEnum._2_ms) || 
                filtration)
            {
                peakDetectRefused = true;
            }
            else
            {
                peakDetectRefused = false;
            }

            // The mode is rewritten only when it is not already Sample. The message box is modal
            // and is shown before the value changes.
            if (peakDetectRefused && (AcquisitionModeEnum)this["AcquisitionMode"].Value != AcquisitionModeEnum.Sample)
            {
                System.Windows.Forms.MessageBox.Show(Resources.Translation.Strings.MsgPeakDetect, Resources.Translation.Strings.LKEY_205);
                // If this assignment raises the subscribed change event, WriteSetting sends peak
                // detect off and UpdateReadOnly runs again. That nested run finds Sample, so no
                // second message appears.
                this["AcquisitionMode"].Value = AcquisitionModeEnum.Sample;
            }
            // The mode is locked whenever peak detect is refused, even when it is already Sample,
            // so PeakDetect cannot be picked until the conditions clear.
            this["AcquisitionMode"].ReadOnly = peakDetectRefused;



            // A scale is locked only while its channel's input is OFF. The scale value is left as
            // ChangeScaleList set it.
            this["Ch1Scale"].ReadOnly = (LVEc.LVEmsScope.Input)this["Ch1Input"].Value == LVEc.LVEmsScope.Input.OFF;
            this["Ch2Scale"].ReadOnly = (LVEc.LVEmsScope.Input)this["Ch2Input"].Value == LVEc.LVEmsScope.Input.OFF;
            this["Ch3Scale"].ReadOnly = (LVEc.LVEmsScope.Input)this["Ch3Input"].Value == LVEc.LVEmsScope.Input.OFF;
            this["Ch4Scale"].ReadOnly = (LVEc.LVEmsScope.Input)this["Ch4Input"].Value == LVEc.LVEmsScope.Input.OFF;
            this["Ch5Scale"].ReadOnly = (LVEc.LVEmsScope.Input)this["Ch5Input"].Value == LVEc.LVEmsScope.Input.OFF;
            this["Ch6Scale"].ReadOnly = (LVEc.LVEmsScope.Input)this["Ch6Input"].Value == LVEc.LVEmsScope.Input.OFF;
            this["Ch7Scale"].ReadOnly = (LVEc.LVEmsScope.Input)this["Ch7Input"].Value == LVEc.LVEmsScope.Input.OFF;
            this["Ch8Scale"].ReadOnly = (LVEc.LVEmsScope.Input)this["Ch8Input"].Value == LVEc.LVEmsScope.Input.OFF;



            //Mode XY
            this["XYMode"].ReadOnly = channel1Or2Off;

            // XY averaging is offered only when XY mode is ON and both of the first two channels
            // are active.
            if ((XYmode == true) && (channel1Or2Off == false))
            {
                this["XYAverage"].ReadOnly = false;
            }
            else
            {
                // The value is written only if it is not already OFF, which avoids a needless
                // change notification.
                if ((LVEc.LVEmsScope.OnOffEnumFullText)this["XYAverage"].Value != LVEc.LVEmsScope.OnOffEnumFullText.OFF)
                {
                    this["XYAverage"].Value = LVEc.LVEmsScope.OnOffEnumFullText.OFF;
                }
                    this["XYAverage"].ReadOnly = true;
            }
            // DisplayMode is locked while XYAverage is ON, matching the Dots value the cascade
            // forces in that state.
            this["DisplayMode"].ReadOnly = ((LVEc.LVEmsScope.OnOffEnumFullText)this["XYAverage"].Value == LVEc.LVEmsScope.OnOffEnumFullText.ON);

            // In XY mode, channels 3 to 8 are locked but keep their current inputs.
            this["Ch3Input"].ReadOnly = XYmode;
            this["Ch4Input"].ReadOnly = XYmode;
            this["Ch5Input"].ReadOnly = XYmode;
            this["Ch6Input"].ReadOnly = XYmode;
            this["Ch7Input"].ReadOnly = XYmode;
            this["Ch8Input"].ReadOnly = XYmode;

            // The trigger source is locked in XY mode.
            this["TrigSource"].ReadOnly = XYmode;
            // The external source can be edited only when Ext is the trigger source and XY mode is
            // OFF.
            this["TrigSourceExt"].ReadOnly = XYmode || trigSourceExt == false;
            // Level and slope are locked in XY mode, or when Ext is chosen with an external source
            // of None or PowerAI9064. With a channel as source they stay editable.
            this["TrigLevel"].ReadOnly = XYmode || (trigSourceExt == true && trigSourceExtNone == true) || (trigSourceExt == true && (trigSourceExtPowerAI9064 == true));
            this["TrigSlope"].ReadOnly = XYmode || (trigSourceExt == true && trigSourceExtNone == true) || (trigSourceExt == true && (trigSourceExtPowerAI9064 == true));
        }

        /// <summary>
        /// Met à jour les échelles suivant le changement de type d'unité sélectionné
        /// </summary>
        /// <param name="units"></param>
        public void UnitsChanged(int units)
        {
            // The main form is cast to TallaRelModuleFrm. Its SelectInputType result becomes the
            // inputType argument for ChangeScaleList.
            LVApp app = TallaRel.GetApp();
            LVModule module = TallaRel.GetApp().Module;
            TallaRelModuleFrm moduleForm = (TallaRelModuleFrm)app.MainForm;


            // One slot per channel, indexed from 0 like ChangeScaleList.
            int[] inputs = new int[8];
            ScaleVert[] previousScale = new ScaleVert[8];
            int[] aiTypes = moduleForm.AITypes;

            String scale = "";

            inputs[0] = (int)((LVEc.LVEmsScope.Input)this["Ch1Input"].Value);
            inputs[1] = (int)((LVEc.LVEmsScope.Input)this["Ch2Input"].Value);
            inputs[2] = (int)((LVEc.LVEmsScope.Input)this["Ch3Input"].Value);
            inputs[3] = (int)((LVEc.LVEmsScope.Input)this["Ch4Input"].Value);
            inputs[4] = (int)((LVEc.LVEmsScope.Input)this["Ch5Input"].Value);
            inputs[5] = (int)((LVEc.LVEmsScope.Input)this["Ch6Input"].Value);
            inputs[6] = (int)((LVEc.LVEmsScope.Input)this["Ch7Input"].Value);
            inputs[7] = (int)((LVEc.LVEmsScope.Input)this["Ch8Input"].Value);

            // Scales are captured before the loop, because ChangeScaleList overwrites each rebuilt
            // channel's Value with its default.
            previousScale[0] = (ScaleVert)this["Ch1Scale"].Value;
            previousScale[1] = (ScaleVert)this["Ch2Scale"].Value;
            previousScale[2] = (ScaleVert)this["Ch3Scale"].Value;
            previousScale[3] = (ScaleVert)this["Ch4Scale"].Value;
            previousScale[4] = (ScaleVert)this["Ch5Scale"].Value;
            previousScale[5] = (ScaleVert)this["Ch6Scale"].Value;
            previousScale[6] = (ScaleVert)this["Ch7Scale"].Value;
            previousScale[7] = (ScaleVert)this["Ch8Scale"].Value;

            for (int i = 0; i < inputs.Length; i++)
            {
                // Only channels whose input code is 13 to 21 are rebuilt (the two tests together
                // cover exactly that range). Other channels keep their lists and scales.
                if ((inputs[i] >= 13 && inputs[i] <= 20) || inputs[i] == 21)
                {
                    // Passes the zero-based index i, which is the channel numbering
                    // ChangeScaleList expects.
                    ChangeScaleList(i, moduleForm.SelectInputType(inputs[i]));

                    switch (i)
                    {
                        case 0:
                            scale = "Ch1Scale";
                            break;
                        case 1:
                            scale = "Ch2Scale";
                            break;
                        case 2:
                            scale = "Ch3Scale";
                            break;
                        case 3:
                            scale = "Ch4Scale";
                            break;
                        case 4:
                            scale = "Ch5Scale";
                            break;
                        case 5:
                            scale = "Ch6Scale";
                            break;
                        case 6:
                            scale = "Ch7Scale";
                            break;
                        case 7:
                            scale = "Ch8Scale";
                            break;
                    }

                    // Puts the saved scale back after the new list has been installed, undoing the
                    // default that ChangeScaleList chose.
                    this[scale].Value = previousScale[i];
                }
            }            
        }

        #region Ecriture sur le module

        /// <summary>
        /// Sends one named setting to the acquisition controller. OnSettingsChanged calls it first
        /// for each subscribed change, before any dependent setting is adjusted.
        /// </summary>
        public override void WriteSetting(string name)
        {
            LVModule module = TallaRel.GetApp().Module;

            // Without a module there is no controller to reach. The value stays in the settings
            // until a later WriteSetting or Write sends it.
            if (module == null)
            {
                System.Diagnostics.Trace.WriteLine("Module non créé!");
                return;
            }

            IFactory acqFactory = (IFactory)module.AcqFactory;
            // The controller is fetched on every call using module9063Index, which stays 0 until
            // SetModule9063Index runs.
            LVEc.IEmsDaiController daiController = (LVEc.IEmsDaiController)acqFactory.GetMultiInstanceOf(typeof(LVEc.IEmsDaiController), this.module9063Index);

            //Base de temps
            int basetime;
            // Both values are read before the switch for every name, even names that do not use
            // them.
            int timebase = (int)this["TimeBase"].Value;
            int xySampling = (int)this["XYSampling"].Value;

            // si on est en mode base de temps normal
            if ((LVEc.LVEmsScope.OnOffEnumFullText)this["XYMode"].Value == LVEc.LVEmsScope.OnOffEnumFullText.OFF)
            {
                // In Y-t mode the raw time base step is kept here, and the ×20 is applied later in
                // the switch.
                basetime = timebase;
            }
            else //si on est en XY Mode
            {
                // In XY mode the sampling value is used as it is.
                basetime = xySampling;
            }

            // Any exception from the controller calls is caught and only traced, so the cascade in
            // OnSettingsChanged still runs after a failed write.
            try
            {
                switch (name)
                {
                    // Channel indices sent to the controller are zero-based: Ch1 is 0 and Ch8 is
                    // 7.
                    case "Ch1Input":
                        daiController.SetScopeChInput(0, (int)this["Ch1Input"].Value);
                        break;
                    case "Ch2Input":
                        daiController.SetScopeChInput(1, (int)this["Ch2Input"].Value);
                        break;
                    case "Ch3Input":
                        daiController.SetScopeChInput(2, (int)this["Ch3Input"].Value);
                        break;
                    case "Ch4Input":
                        daiController.SetScopeChInput(3, (int)this["Ch4Input"].Value);
                        break;
                    case "Ch5Input":
                        daiController.SetScopeChInput(4, (int)this["Ch5Input"].Value);
                        break;
                    case "Ch6Input":
                        daiController.SetScopeChInput(5, (int)this["Ch6Input"].Value);
                        break;
                    case "Ch7Input":
                        daiController.SetScopeChInput(6, (int)this["Ch7Input"].Value);
                        break;
                    case "Ch8Input":
                        daiController.SetScopeChInput(7, (int)this["Ch8Input"].Value);
                        break;
                    case "AcquisitionMode":
                        // Only the PeakDetect test is sent, as a bool.
                        daiController.SetScopePeakDetect((AcquisitionModeEnum)this["AcquisitionMode"].Value == AcquisitionModeEnum.PeakDetect);
                        break;
                    case "Filtration":
                        daiController.SetScopeFiltration((LVEc.LVEmsScope.OnOffEnumFullText)this["Filtration"].Value == LVEc.LVEmsScope.OnOffEnumFullText.ON);
                        break;

                    // A change of TimeBase, XYSampling or mode sends the window of the current mode,
                    // because the two modes apply different formulas to the value. Y-t: the time base
                    // value times 20, over 1E6 (5000 gives 0.1 s). XY: the XY sampling value is
                    // already the full window (100000 gives 0.1 s).
                    case "TimeBase":
                    case "XYSampling":
                    case "XYMode":
                        // on est en X-Y mode et on veut revenir en Y-t mode
                        if ((LVEc.LVEmsScope.OnOffEnumFullText)this["XYMode"].Value == LVEc.LVEmsScope.OnOffEnumFullText.OFF)
                        {
                            // For example, TimeBase _100_us = 100 gives 100 × 20 / 1E6 = 0.002.
                            daiController.SetTimeBase((float)basetime * 20 / 1E6f);
                        }
                        else if ((LVEc.LVEmsScope.OnOffEnumFullText)this["XYMode"].Value == LVEc.LVEmsScope.OnOffEnumFullText.ON)
                        {
                            // For example, XYSampling _2_ms = 2000 gives 2000 / 1E6 = 0.002, the
                            // same figure as its paired time base _100_us gives in Y-t mode.
                            daiController.SetTimeBase((float)basetime / 1E6f);
                        }
                        break;

                    // A trigger type change also re-sends the current mode's time base, using the
                    // same two formulas as above.
                    case "TrigType":
                        daiController.SetScopeTrigType((int)this["TrigType"].Value);
                        if ((LVEc.LVEmsScope.OnOffEnumFullText)this["XYMode"].Value == LVEc.LVEmsScope.OnOffEnumFullText.OFF)
                        {
                            daiController.SetTimeBase((float)basetime * 20 / 1E6f);
                        }
                        else if ((LVEc.LVEmsScope.OnOffEnumFullText)this["XYMode"].Value == LVEc.LVEmsScope.OnOffEnumFullText.ON)
                        {
                            daiController.SetTimeBase((float)basetime / 1E6f);
                        }

                        break;
                    case "TrigSource":
                        // Sends the SourceEnum position: Ch1 to Ch8 as 0 to 7, and Ext as 8.
                        daiController.SetScopeTrigSource((int)this["TrigSource"].Value);
                        break;
                    case "TrigSourceExt":
                        // Sends the SourceExt member's integer value.
                        daiController.SetScopeTrigSourceExt((int)this["TrigSourceExt"].Value);
                        break;
                    case "TrigLevel":
                        // Unboxes with a float cast, which requires the stored value to be a
                        // float.
                        daiController.SetScopeTrigLevel((float)this["TrigLevel"].Value);
                        break;
                    case "TrigSlope":
                        daiController.SetScopeTrigSlope((int)this["TrigSlope"].Value);
                        break;
                    case "TrigDelay":
                        // TrigDelay is unboxed as an int.
                        daiController.SetScopeTrigDelay((int)this["TrigDelay"].Value);
                        break;

                    // Reached by subscribed settings that are not sent, such as scales, inversion,
                    // coupling, display, cursor and cursor-data settings.
                    default:
                        System.Diagnostics.Trace.WriteLine("Paramètre ne s'écrivant pas sur le module.");
                        break;
                }
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }          
        }


        /// <summary>
        /// Pushes every controller-bound setting in one pass. Unlike WriteSetting, it neither
        /// checks for a missing module nor catches exceptions, so any failure reaches the caller.
        /// </summary>
        public void Write()
        {
            LVModule module = TallaRel.GetApp().Module;

            IFactory acqFactory = (IFactory)module.AcqFactory;
            // Fetched with module9063Index, the same instance WriteSetting uses.
            LVEc.IEmsDaiController daiController = (LVEc.IEmsDaiController)acqFactory.GetMultiInstanceOf(typeof(LVEc.IEmsDaiController), this.module9063Index);
 
            //Base de temps
            int basetime;
            int timebase = (int)this["TimeBase"].Value;
            int xySampling = (int)this["XYSampling"].Value;

            // si on est en mode base de temps normal
            if ((LVEc.LVEmsScope.OnOffEnumFullText)this["XYMode"].Value == LVEc.LVEmsScope.OnOffEnumFullText.OFF)
            {
                // Here the ×20 is applied before the single division below, which gives the same
                // figure as WriteSetting. For example, _10_s = 10000000 becomes 200000000 and then
                // 200, equal to XY _200_s. The largest product fits in an int.
                basetime = timebase * 20;
            }
            else //si on est en XY Mode
            {
                basetime = xySampling;
            }

            // Sent in this order: the eight inputs, peak detect, filtration, time base, then
            // trigger type, source, external source, level, slope and delay.
            daiController.SetScopeChInput(0, (int)this["Ch1Input"].Value);
            daiController.SetScopeChInput(1, (int)this["Ch2Input"].Value);
            daiController.SetScopeChInput(2, (int)this["Ch3Input"].Value);
            daiController.SetScopeChInput(3, (int)this["Ch4Input"].Value);
            daiController.SetScopeChInput(4, (int)this["Ch5Input"].Value);
            daiController.SetScopeChInput(5, (int)this["Ch6Input"].Value);
            daiController.SetScopeChInput(6, (int)this["Ch7Input"].Value);
            daiController.SetScopeChInput(7, (int)this["Ch8Input"].Value);
            daiController.SetScopePeakDetect((AcquisitionModeEnum)this["AcquisitionMode"].Value == AcquisitionModeEnum.PeakDetect);
            daiController.SetScopeFiltration((LVEc.LVEmsScope.OnOffEnumFullText)this["Filtration"].Value == LVEc.LVEmsScope.OnOffEnumFullText.ON);

            // One division serves both modes, because basetime already carries the ×20 in Y-t
            // mode.
            daiController.SetTimeBase((float)basetime / 1E6f);
            

            daiController.SetScopeTrigType((int)this["TrigType"].Value);

            daiController.SetScopeTrigSource((int)this["TrigSource"].Value);
            daiController.SetScopeTrigSourceExt((int)this["TrigSourceExt"].Value);
            daiController.SetScopeTrigLevel((float)this["TrigLevel"].Value);
            daiController.SetScopeTrigSlope((int)this["TrigSlope"].Value);
            daiController.SetScopeTrigDelay((int)this["TrigDelay"].Value);

        }   

        /// <summary>
        /// Permet de demarrer une acquisition
        /// </summary>
        /// <returns> Une erreur si toute c'est mal passée</returns>
        public LVEc.LVEmsGlobal.ErrorType Refresh()
        {
            // Fetches the module again rather than keeping a reference, so it always uses the
            // current application module.
            LVModule module = TallaRel.GetApp().Module;

            IFactory acqFactory = (IFactory)module.AcqFactory;
            LVEc.IEmsDaiController daiController = (LVEc.IEmsDaiController)acqFactory.GetMultiInstanceOf(typeof(LVEc.IEmsDaiController), this.module9063Index);

            // Starts a scope acquisition with true and the units type from the module form. The
            // controller's error value is returned unchanged.
            LVEmsGlobal.ErrorType errorValue = daiController.SetStartScopeAcq(true, ((TallaRelModuleFrm)module.ModuleForm).UnitsType);
            return errorValue;
        }
        

        /// <summary>
        /// Permet d'interrompre une acquisition
        /// </summary>
        public void InterruptAcq()
        {
            // Uses the same controller instance chosen by module9063Index.
            LVModule module = TallaRel.GetApp().Module;

            IFactory acqFactory = (IFactory)module.AcqFactory;
            LVEc.IEmsDaiController daiController = (LVEc.IEmsDaiController)acqFactory.GetMultiInstanceOf(typeof(LVEc.IEmsDaiController), this.module9063Index);

            // Stops the running acquisition through the controller. The settings themselves are
            // not changed.
            daiController.InterruptScopeAcq();
        }        

        /// <summary>
        /// Fixe le numero d'index du module 9063
        /// </summary>
        /// <param name="index">Le numero d'index</param>
        public void SetModule9063Index(int index)
        {
            // Only stores the index. Later controller calls use it, and nothing here validates it
            // or fetches a controller.
            module9063Index = index;
        }

        
        #endregion
        #endregion        

        #region Evénements
        #region Déclenchements
        #region Méthode de changement de paramètre
        /// <summary>
        /// Méthode globale de modification de paramètre. Exécutée lorsqu'un paramètre est changé.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        protected void OnSettingsChanged(object sender, SettingEventArgs args)
        {
            // Sends the changed value first, so the controller sees it before any dependent
            // setting changes. Each dependent assignment below may re-enter this handler for that
            // setting when it is subscribed.
            WriteSetting(args.Setting.PropertyName);

            switch (args.Setting.PropertyName)
            {
                case "Ch1Input":
                    // Turning Ch1 OFF also turns XY mode OFF, since UpdateReadOnly allows XY mode
                    // only with both of the first two channels on. Cursor data for the channel
                    // follows the input's on/off state.
                    if ((LVEc.LVEmsScope.Input)this["Ch1Input"].Value == LVEc.LVEmsScope.Input.OFF)
                    {
                        this["CursorDataCh1"].Value = LVEc.LVEmsScope.OnOffEnumFullText.OFF;
                        this["XYMode"].Value = LVEc.LVEmsScope.OnOffEnumFullText.OFF;                       
                    }
                    else
                    {
                        this["CursorDataCh1"].Value = LVEc.LVEmsScope.OnOffEnumFullText.ON;
                    }   
                    // The set of qualifying hardware sources depends on the inputs, so the trigger
                    // source list is rebuilt.
                    UpdateTrigSource();
                    break;

                case "Ch2Input":
                    // Channel 2 follows the same rule as channel 1, including forcing XY mode OFF.
                    if ((LVEc.LVEmsScope.Input)this["Ch2Input"].Value == LVEc.LVEmsScope.Input.OFF)
                    {
                        this["CursorDataCh2"].Value = LVEc.LVEmsScope.OnOffEnumFullText.OFF;
                        this["XYMode"].Value = LVEc.LVEmsScope.OnOffEnumFullText.OFF;                        
                    }
                    else
                    {
                        this["CursorDataCh2"].Value = LVEc.LVEmsScope.OnOffEnumFullText.ON;
                    }

                    UpdateTrigSource();
                    break;

                case "Ch3Input":
                    // From channel 3 on, only cursor data and trigger sources follow the input; XY
                    // mode is left alone.
                    if ((LVEc.LVEmsScope.Input)this["Ch3Input"].Value == LVEc.LVEmsScope.Input.OFF)
                    {
                        this["CursorDataCh3"].Value = LVEc.LVEmsScope.OnOffEnumFullText.OFF;
                    }
                    else
                    {
                        this["CursorDataCh3"].Value = LVEc.LVEmsScope.OnOffEnumFullText.ON;
                    }

                    UpdateTrigSource();
                    break;

                case "Ch4Input":
                    if ((LVEc.LVEmsScope.Input)this["Ch4Input"].Value == LVEc.LVEmsScope.Input.OFF)
                    {
                        this["CursorDataCh4"].Value = LVEc.LVEmsScope.OnOffEnumFullText.OFF;
                    }
                    else
                    {
                        this["CursorDataCh4"].Value = LVEc.LVEmsScope.OnOffEnumFullText.ON;
                    }

                    UpdateTrigSource();
                    break;

                case "Ch5Input":
                    if ((LVEc.LVEmsScope.Input)this["Ch5Input"].Value == LVEc.LVEmsScope.Input.OFF)
                    {
                        this["CursorDataCh5"].Value = LVEc.LVEmsScope.OnOffEnumFullText.OFF;
                    }
                    else
                    {
                        this["CursorDataCh5"].Value = LVEc.LVEmsScope.OnOffEnumFullText.ON;
                    }

                    UpdateTrigSource();
                    break;

                case "Ch6Input":
                    if ((LVEc.LVEmsScope.Input)this["Ch6Input"].Value == LVEc.LVEmsScope.Input.OFF)
                    {
                        this["CursorDataCh6"].Value = LVEc.LVEmsScope.OnOffEnumFullText.OFF;
                    }
                    else
                    {
                        this["CursorDataCh6"].Value = LVEc.LVEmsScope.OnOffEnumFullText.ON;
                    }

                    UpdateTrigSource();
                    break;

                case "Ch7Input":
                    if ((LVEc.LVEmsScope.Input)this["Ch7Input"].Value == LVEc.LVEmsScope.Input.OFF)
                    {
                        this["CursorDataCh7"].Value = LVEc.LVEmsScope.OnOffEnumFullText.OFF;
                    }
                    else
                    {
                        this["CursorDataCh7"].Value = LVEc.LVEmsScope.OnOffEnumFullText.ON;
                    }

                    UpdateTrigSource();
                    break;

                case "Ch8Input":
                    if ((LVEc.LVEmsScope.Input)this["Ch8Input"].Value == LVEc.LVEmsScope.Input.OFF)
                    {
                        this["CursorDataCh8"].Value = LVEc.LVEmsScope.OnOffEnumFullText.OFF;
                    }
                    else
                    {
                        this["CursorDataCh8"].Value = LVEc.LVEmsScope.OnOffEnumFullText.ON;
                    }

                    UpdateTrigSource();
                    break;

                case "Ch1Scale":
                    // ScaleValCh1 is GetScale divided by 1000. For example, _2_V gives 2000 / 1000
                    // = 2.0, and _50_mA gives 50 / 1000 = 0.05.
                    this["ScaleValCh1"].Value = GetScale((ScaleVert)(this["Ch1Scale"].Value)) / 1000.0f;
                    break;

                case "Ch2Scale":
                    this["ScaleValCh2"].Value = GetScale((ScaleVert)(this["Ch2Scale"].Value)) / 1000.0f;
                    break;

                case "Ch3Scale":
                    this["ScaleValCh3"].Value = GetScale((ScaleVert)(this["Ch3Scale"].Value)) / 1000.0f;
                    break;

                case "Ch4Scale":
                    this["ScaleValCh4"].Value = GetScale((ScaleVert)(this["Ch4Scale"].Value)) / 1000.0f;
                    break;

                case "Ch5Scale":
                    this["ScaleValCh5"].Value = GetScale((ScaleVert)(this["Ch5Scale"].Value)) / 1000.0f;
                    break;

                case "Ch6Scale":
                    this["ScaleValCh6"].Value = GetScale((ScaleVert)(this["Ch6Scale"].Value)) / 1000.0f;
                    break;

                case "Ch7Scale":
                    this["ScaleValCh7"].Value = GetScale((ScaleVert)(this["Ch7Scale"].Value)) / 1000.0f;
                    break;

                case "Ch8Scale":
                    this["ScaleValCh8"].Value = GetScale((ScaleVert)(this["Ch8Scale"].Value)) / 1000.0f;
                    break;

                // UpdateInterface already ends with UpdateReadOnly, so for an XYMode change the
                // read-only pass runs twice.
                case "XYMode":
                    UpdateInterface();
                    break;
                case "XYAverage":
                    // Turning averaging on forces Dots. Turning it off restores the display mode
                    // recorded before.
                    if ((LVEc.LVEmsScope.OnOffEnumFullText)this["XYAverage"].Value == LVEc.LVEmsScope.OnOffEnumFullText.ON)
                    {
                        this["DisplayMode"].Value = DisplayModeEnum.Dots;
                    }
                    else
                    {
                        // If DisplayMode was never changed, lastDisplayMode still holds Normal,
                        // its zero value.
                        this["DisplayMode"].Value = lastDisplayMode;
                    }
                    break;
                case "DisplayMode":
                    // The mode is recorded only while XYAverage is not ON, so the forced Dots
                    // never overwrites the remembered choice.
                    if ((LVEc.LVEmsScope.OnOffEnumFullText)this["XYAverage"].Value != LVEc.LVEmsScope.OnOffEnumFullText.ON)
                    {
                        lastDisplayMode = (DisplayModeEnum)this["DisplayMode"].Value;
                    }
                    break;
                case "TrigType":
                    // The channel source list is rebuilt before the external source list. Both
                    // depend on the new trigger type.
                    UpdateTrigSource();
                    UpdateSourceTrigExt();
                    break;
                case "TrigSource":
                    // Any change of TrigSource, including a change to Ext, clears the external
                    // source back to None. UpdateReadOnly unlocks TrigSourceExt only when Ext is
                    // selected.
                    this["TrigSourceExt"].Value = LVEc.LVEmsScope.SourceExt.None;
                    break;
                case "TimeBase":
                    // Moves XYSampling to the partner of the new time base.
                    SynchronizeSampling();
                    break;
                case "XYSampling":
                    // Moves TimeBase to the partner of the new XY sampling value.
                    SynchronizeTimeBase();
                    break;
            }
            // Runs after every subscribed change, nested ones included, so the locks always
            // reflect the latest values.
            UpdateReadOnly();
        }


        /// <summary>
        /// Synchronise la base de temps.
        /// </summary>
        private void SynchronizeTimeBase()
        {
            // Maps each XY sampling value to the time base one twentieth as large. For example,
            // _400_ms = 400000 maps to _20_ms = 20000, so both modes send the same window to the
            // controller.
            XYSamplingEnum xySamplingEnum = (XYSamplingEnum)this["XYSampling"].Value;

            switch (xySamplingEnum)
            {
                case XYSamplingEnum._2_ms:
                    // Assigning only when the values differ leaves a pair that is already in step
                    // untouched. This stops the TimeBase and XYSampling handlers from re-assigning
                    // each other when an assignment raises a change.
                    if ((TimeBaseEnum)this["TimeBase"].Value != TimeBaseEnum._100_us)
                    {
                        this["TimeBase"].Value = TimeBaseEnum._100_us;
                    }
                    break;
                case XYSamplingEnum._4_ms:
                    if ((TimeBaseEnum)this["TimeBase"].Value != TimeBaseEnum._200_us)
                    {
                        this["TimeBase"].Value = TimeBaseEnum._200_us;
                    }
                    break;
                case XYSamplingEnum._10_ms:
                    if ((TimeBaseEnum)this["TimeBase"].Value != TimeBaseEnum._500_us)
                    {
                        this["TimeBase"].Value = TimeBaseEnum._500_us;
                    }
                    break;
                case XYSamplingEnum._20_ms:
                    if ((TimeBaseEnum)this["TimeBase"].Value != TimeBaseEnum._1_ms)
                    {
                        this["TimeBase"].Value = TimeBaseEnum._1_ms;
                    }
                    break;
                case XYSamplingEnum._40_ms:
                    if ((TimeBaseEnum)this["TimeBase"].Value != TimeBaseEnum._2_ms)
                    {
                        this["TimeBase"].Value = TimeBaseEnum._2_ms;
                    }
                    break;
                case XYSamplingEnum._100_ms:
                    if ((TimeBaseEnum)this["TimeBase"].Value != TimeBaseEnum._5_ms)
                    {
                        this["TimeBase"].Value = TimeBaseEnum._5_ms;
                    }
                    break;
                case XYSamplingEnum._200_ms:
                    if ((TimeBaseEnum)this["TimeBase"].Value != TimeBaseEnum._10_ms)
                    {
                        this["TimeBase"].Value = TimeBaseEnum._10_ms;
                    }
                    break;
                case XYSamplingEnum._400_ms:
                    if ((TimeBaseEnum)this["TimeBase"].Value != TimeBaseEnum._20_ms)
                    {
                        this["TimeBase"].Value = TimeBaseEnum._20_ms;
                    }
                    break;
                case XYSamplingEnum._1_s:
                    if ((TimeBaseEnum)this["TimeBase"].Value != TimeBaseEnum._50_ms)
                    {
                        this["TimeBase"].Value = TimeBaseEnum._50_ms;
                    }
                    break;
                case XYSamplingEnum._2_s:
                    if ((TimeBaseEnum)this["TimeBase"].Value != TimeBaseEnum._100_ms)
                    {
                        this["TimeBase"].Value = TimeBaseEnum._100_ms;
                    }
                    break;
                case XYSamplingEnum._4_s:
                    if ((TimeBaseEnum)this["TimeBase"].Value != TimeBaseEnum._200_ms)
                    {
                        this["TimeBase"].Value = TimeBaseEnum._200_ms;
                    }
                    break;
                case XYSamplingEnum._10_s:
                    if ((TimeBaseEnum)this["TimeBase"].Value != TimeBaseEnum._500_ms)
                    {
                        this["TimeBase"].Value = TimeBaseEnum._500_ms;
                    }
                    break;
                case XYSamplingEnum._20_s:
                    if ((TimeBaseEnum)this["TimeBase"].Value != TimeBaseEnum._1_s)
                    {
                        this["TimeBase"].Value = TimeBaseEnum._1_s;
                    }
                    break;
                case XYSamplingEnum._40_s:
                    if ((TimeBaseEnum)this["TimeBase"].Value != TimeBaseEnum._2_s)
                    {
                        this["TimeBase"].Value = TimeBaseEnum._2_s;
                    }
                    break;
                case XYSamplingEnum._100_s:
                    if ((TimeBaseEnum)this["TimeBase"].Value != TimeBaseEnum._5_s)
                    {
                        this["TimeBase"].Value = TimeBaseEnum._5_s;
                    }
                    break;
                // The last pair is _200_s with _10_s. A value that names no member matches no case
                // and leaves TimeBase unchanged.
                case XYSamplingEnum._200_s:
                    if ((TimeBaseEnum)this["TimeBase"].Value != TimeBaseEnum._10_s)
                    {
                        this["TimeBase"].Value = TimeBaseEnum._10_s;
                    }
                    break;
            }

        }

        /// <summary>
        /// Synchronise la période d'échantillonnage XY.
        /// </summary>
        private void SynchronizeSampling()
        {
            // The inverse of SynchronizeTimeBase: each time base maps to the sampling value twenty
            // times larger. For example, _1_s = 1000000 maps to _20_s = 20000000.
            TimeBaseEnum timeBaseEnum = (TimeBaseEnum)this["TimeBase"].Value;


            switch (timeBaseEnum)
            {
                case TimeBaseEnum._100_us:
                    // The same guard as in SynchronizeTimeBase: assign only when the value
                    // differs, so the two handlers settle after one round.
                    if ((XYSamplingEnum)this["XYSampling"].Value != XYSamplingEnum._2_ms)
                    {
                        this["XYSampling"].Value = XYSamplingEnum._2_ms;
                    }
                    break;
                case TimeBaseEnum._200_us:
                    if ((XYSamplingEnum)this["XYSampling"].Value != XYSamplingEnum._4_ms)
                    {
                        this["XYSampling"].Value = XYSamplingEnum._4_ms;
                    }
                    break;
                case TimeBaseEnum._500_us:
                    if ((XYSamplingEnum)this["XYSampling"].Value != XYSamplingEnum._10_ms)
                    {
                        this["XYSampling"].Value = XYSamplingEnum._10_ms;
                    }
                    break;
                case TimeBaseEnum._1_ms:
                    if ((XYSamplingEnum)this["XYSampling"].Value != XYSamplingEnum._20_ms)
                    {
                        this["XYSampling"].Value = XYSamplingEnum._20_ms;
                    }
                    break;
                case TimeBaseEnum._2_ms:
                    if ((XYSamplingEnum)this["XYSampling"].Value != XYSamplingEnum._40_ms)
                    {
                        this["XYSampling"].Value = XYSamplingEnum._40_ms;
                    }
                    break;
                case TimeBaseEnum._5_ms:
                    if ((XYSamplingEnum)this["XYSampling"].Value != XYSamplingEnum._100_ms)
                    {
                        this["XYSampling"].Value = XYSamplingEnum._100_ms;
                    }
                    break;
                case TimeBaseEnum._10_ms:
                    if ((XYSamplingEnum)this["XYSampling"].Value != XYSamplingEnum._200_ms)
                    {
                        this["XYSampling"].Value = XYSamplingEnum._200_ms;
                    }
                    break;
                case TimeBaseEnum._20_ms:
                    if ((XYSamplingEnum)this["XYSampling"].Value != XYSamplingEnum._400_ms)
                    {
                        this["XYSampling"].Value = XYSamplingEnum._400_ms;
                    }
                    break;
                case TimeBaseEnum._50_ms:
                    if ((XYSamplingEnum)this["XYSampling"].Value != XYSamplingEnum._1_s)
                    {
                        this["XYSampling"].Value = XYSamplingEnum._1_s;
                    }
                    break;
                case TimeBaseEnum._100_ms:
                    if ((XYSamplingEnum)this["XYSampling"].Value != XYSamplingEnum._2_s)
                    {
                        this["XYSampling"].Value = XYSamplingEnum._2_s;
                    }
                    break;
                case TimeBaseEnum._200_ms:
                    if ((XYSamplingEnum)this["XYSampling"].Value != XYSamplingEnum._4_s)
                    {
                        this["XYSampling"].Value = XYSamplingEnum._4_s;
                    }
                    break;
                case TimeBaseEnum._500_ms:
                    if ((XYSamplingEnum)this["XYSampling"].Value != XYSamplingEnum._10_s)
                    {
                        this["XYSampling"].Value = XYSamplingEnum._10_s;
                    }
                    break;
                case TimeBaseEnum._1_s:
                    if ((XYSamplingEnum)this["XYSampling"].Value != XYSamplingEnum._20_s)
                    {
                        this["XYSampling"].Value = XYSamplingEnum._20_s;
                    }
                    break;
                case TimeBaseEnum._2_s:
                    if ((XYSamplingEnum)this["XYSampling"].Value != XYSamplingEnum._40_s)
                    {
                        this["XYSampling"].Value = XYSamplingEnum._40_s;
                    }
                    break;
                case TimeBaseEnum._5_s:
                    if ((XYSamplingEnum)this["XYSampling"].Value != XYSamplingEnum._100_s)
                    {
                        this["XYSampling"].Value = XYSamplingEnum._100_s;
                    }
                    break;
                // The largest time base, _10_s, pairs with the largest sampling value, _200_s.
                // Both enums end on the same pair.
                case TimeBaseEnum._10_s:
                    if ((XYSamplingEnum)this["XYSampling"].Value != XYSamplingEnum._200_s)
                    {
                        this["XYSampling"].Value = XYSamplingEnum._200_s;
                    }
                    break;
            }
        }

        #endregion
        #endregion
        #endregion
    }
}
