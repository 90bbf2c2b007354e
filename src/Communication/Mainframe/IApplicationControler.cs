/*
 * Defines what a module can ask of its host window. That covers finding and switching modules,
 * reaching menus, toolbar buttons and the module panel, reporting status and progress, and reading
 * or setting the current user and patient. It also covers the license key, working hours and edit
 * state, and it can log out, toggle backup, start or stop chat and close the window. Each module
 * receives an implementation through IModule.Mainframe and calls back into it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Entities;
using DllProductCodeGenerator;
using Communication.Module;
using System.Drawing;
using Worker;
using Communication.Function;
namespace Communication.Mainframe
{
    public interface IApplicationControler
    {
        IList<IModule> getListModuleByLicenseKey();

        void setBackgroundCmd(Command cmd);

        /// <summary>
        /// Takes the menu item by ref, so an implementation may replace the caller's reference as
        /// well as modify it.
        /// </summary>
        void insertModuleMenu(int index, ref MenuItem item);
        void activeWithFunctionID(string functionID);
        void addModuleMenuHandle(ref MenuItem item);

        void setStatusText(string text);
        void setProgressBarValue(int value);
        void setProgressMaxValue(int maxvalue);

        void addModuleButtonToolBar(ref Button button);
        Panel getModulePanel();

        void refreshData();
        void refreshLanguage(string languageID);

        /// <summary>
        /// Returns a bool, so the switch to the module with this id can be reported as refused or
        /// failed.
        /// </summary>
        bool setCurrentModule(string moduleID);
        void setCaptionWindow(string text);
        int getParamMenuIndex();
        string getCurrentModuleId();
        /// <summary>
        /// Looks a module up by the same string that IModule.ModuleID exposes.
        /// </summary>
        IModule getModuleWithId(string idModule);
        void enableFunction(string codeFunc, bool enable);
        void modulePanelClear();
        void refressData();
        void ShowUserInfo();
        void HideUserInfo();

        Entities.UserEntity getUser();
        PatientEntity getPatient();
        void setPatient(PatientEntity patient);
        List<IModule> getListModules();
        /// <summary>
        /// Passed by ref, so the implementation can replace the caller's user entity.
        /// </summary>
        void setUser(ref Entities.UserEntity user);
        Color getToolBarButtonColor();
        Color getToolBarActiveButtonColor();
        void LoginSuccess();

        int getWorkingHourStart();
        int getWorkingMinuteStart();
        int getWorkingHourEnd();
        int getWorkingMinuteEnd();
        void HideAllFormPlaceHolder(IntPtr currentHandle);

        /// <summary>
        /// Returns the ProductCode type from DllProductCodeGenerator, which is also the type behind
        /// getListModuleByLicenseKey's filtering by license.
        /// </summary>
        ProductCode getLicenseKey();
        IModule getModuleContainerFunction(string functionID);
  
        void setLoadingState(bool isTrue);

        /// <summary>
        /// Returns an IFunction, the same type IModule.isEditing returns, so the host can report an
        /// edit in progress as a function.
        /// </summary>
        IFunction mainframeIsEdit();
        void endEditOnMainframe();
        bool paramRequestSaveData();

        IntPtr getMainframeHandle();

        void LogOut();

        void HardLogOut();

        void EnableAutomaticBackup(bool enable);

        void StopChat();

        void InitChat();

        void CloseMainframe();

    }
}
