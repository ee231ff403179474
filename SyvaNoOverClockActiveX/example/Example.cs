/*
 * Drives ActiveXObject from a console program. It prints the support state, flips three settings,
 * and prints each value before and after so the output shows whether the service took the change.
 * It then refreshes CPU usage and the disk list, prints them and releases the object.
 */
using System;
using SyvaNo.OverClock.ActiveX;
using SyvaNo.OverClock.ActiveX.method;

namespace SyvaNo.OverClock.ActiveX.Example
{
    /// <summary>
    /// Connects to the service named by the registry's PortNumber, flips a few settings and prints
    /// what the service reports before and after.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            ActiveXObject ActiveX = new ActiveXObject();
            Console.WriteLine("IsSupport: {0}", ActiveX.IsSupport);

            bool bOptimize = ActiveX.CPU.Optimize;
            ActiveX.CPU.SetOptimize(!bOptimize);
            Console.WriteLine("CPU optimize: {0} -> {1}", bOptimize, ActiveX.CPU.Optimize);

            XTriggerMode.TriggerModeType eMode = ActiveX.TriggerMode.TriMode;
            // Gaming switches to Office. Any other mode switches to Gaming, so the value always
            // changes.
            ActiveX.TriggerMode.SetTriggerMode(eMode == XTriggerMode.TriggerModeType.Gaming ? XTriggerMode.TriggerModeType.Office : XTriggerMode.TriggerModeType.Gaming);
            Console.WriteLine("Trigger mode: {0} -> {1}", eMode, ActiveX.TriggerMode.TriMode);

            EyeRest.SceneModeType eScene = ActiveX.EYEREST.SceneMode;
            // Cinema switches to EyeCare, and any other scene switches to Cinema.
            ActiveX.EYEREST.SetSceneMode(eScene == EyeRest.SceneModeType.Cinema ? EyeRest.SceneModeType.EyeCare : EyeRest.SceneModeType.Cinema);
            Console.WriteLine("Scene mode: {0} -> {1}", eScene, ActiveX.EYEREST.SceneMode);

            // CpuInfos and Storages are read only after an Update of the matching type has filled
            // them.
            ActiveX.CPU.Update(XCPU.UpdateType.CpuUsage);
            Console.WriteLine("CPU usage: {0:F1} %", ActiveX.CPU.CpuInfos.cpu_usage);

            ActiveX.DISK.Update(XDisk.UpdateType.StorageAll);
            foreach (Storage_info Storage in ActiveX.DISK.Storages)
            {
                Console.WriteLine("Disk {0}: {1} type {2}, read {3} bytes, written {4} bytes", Storage.disk_index, Storage.name, Storage.type, Storage.read, Storage.write);
            }

            // Release stops the object from following later changes of the registry's port.
            ActiveX.Release();
        }
    }
}
