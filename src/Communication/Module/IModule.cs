/*
 * Contract that every pluggable module implements so the host can load it, activate or deactivate
 * it, refresh data and language, and exit it. It also exposes the module's functions and their
 * info, its icon, permission and trial limits, and its editing state. Each module keeps a
 * reference to its host through Mainframe and uses it to call IApplicationControler back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Communication.Function;
using Communication.Mainframe;
using Entities;
namespace Communication.Module
{
    public interface IModule
    {
        Shortcut ShortCutKey
        {
            get;
        }
        string ModuleID
        {
            get;
        }
        string ModuleName
        {
            get;
        }
        string Description
        {
            get;
        }
        string FileHelp
        {
            get;
        }
        /// <summary>
        /// Only this and Mainframe have setters, so the host or module can flag unsaved changes.
        /// </summary>
        bool Dirty
        {
            set;
            get;
        }
        DateTime LastAccess
        {
            get;
        }
        long AccessCount
        {
            get;
        }
        bool IsParamModule
        {
            get;
        }
        void endEdit();

        bool paramRequestSaveData();

        IFunction isEditing();

        bool checkPermission();
        void CleanResource();

        /// <summary>
        /// Returns a bool, so a module can refuse to be deactivated, for example while it has
        /// pending edits.
        /// </summary>
        bool unactive();
        void refreshData();
        void refreshLanguage(string languageID);
        bool active();
        /// <summary>
        /// Activates the module and opens the function whose id matches, the id that
        /// ContainerFunctionWithId tests for.
        /// </summary>
        bool activeWithFunction(string funcId);
        void LoadModule();

        bool ContainerFunctionWithId(string functionID);
        void enableFunction(string codeFunc, bool enable);

        List<IFunction> getListFunctions();
        List<FunctionEntity> getListFunctionInfos();
        IFunction getCurrentFunction();
        Image getModuleIcon();

        void SetHideAll ();


        void HideFormPlaceHolder(IntPtr currentHandle);

        /// <summary>
        /// Together with the three record maxima, lets a trial-mode module cap patient, examination
        /// and employee records.
        /// </summary>
        bool IsTrial();
        int PatientRecordMaxInTrial();
        int ExaminationRecordMaxInTrial();
        int EmployeeRecordMaxInTrial();

        bool exit();

        /// <summary>
        /// Read-write, so the host controller can be attached after the module is created.
        /// </summary>
        IApplicationControler Mainframe
        {
            set;
            get;
        }
    }
}
