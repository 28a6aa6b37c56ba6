/*
 * Engine for Pos and related text streams: it takes packages per IP address, keeps a list that can
 * be queried by id, and parses Pos, thermal, ANPR and analytics strings. For export, state is set
 * through paired calls such as SetExportIsPosnet and ExportIsPosnet and the transaction-export
 * switches, and subtitle times are stepped with GetNextSubtitleTime.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Quasaren.Common.Interfaces
{
    public interface IPosEngine
    {
        void UpdatePosPackage(object answer, string ip);

        object GetPosList();

        object GetPosByQuasarenId(int id);

        object IsMyId(int id);

        int GetLineCount();

        void SetLineCount(int i);

        void SaveConfig();


        Common.PosListView GetPosTextFromDB(DateTime CurrentTime, long IcameraId);

        String GetExportedLine(DateTime Time, int IsPosnet);

        bool ExportIsTransactionExport();

        int ExportIsPosnet();
        void SetExportIsPosnet(int exportIsPosnet);
        DateTime GetNextSubtitleTime(DateTime actual);
        DateTime GetExportActualSubtitlesTime(DateTime actual);
        DateTime GetExportActualTime();
        void SetExportIsNotTransactionExport();
        void SetExportIsTransactionExport();

        void SetScenario(int scen);

        int GetScenario();

        string Pos_parser(string o);

        string Thermal_parser(string o);

        string ANPRParser_forExport(string o);
        List<string> VideoAnalytics_Parser(string o);

        bool UpdateCameraSubtitlesToAVIExport(int CameraId, DateTime ExportFrom, DateTime ExportTo);

        void ClearPosList(string ip);

        //Settings
        void SetColor(Color c);
        Color GetColor();
        /// <summary>
        /// The header line color is a property, while the main color goes through SetColor and
        /// GetColor.
        /// </summary>
        Color HeaderlineColor { get; set; }
    }
}
