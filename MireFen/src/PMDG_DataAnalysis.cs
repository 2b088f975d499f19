using System;
using System.Collections;
using System.Reflection;
using SimDefinitions.Events;
using SimDefinitions.PMDG;
using GartevoFlightSimModules;
using Microsoft.FlightSimulator.SimConnect;

namespace MireFen
{
    /// <summary>
    /// Guarda el último paquete PMDG_NG3_Data y entrega al gestor de módulos cada campo que cambia
    /// (por nombre), o todos los campos del paquete actual a un módulo que se incorpora.
    /// </summary>
    public class PMDG_DataAnalysis : IDisposable
    {
        private static readonly FieldInfo[] maFields = typeof(PMDG_NG3_Data).GetFields();

        private GartevoFlightSimModsMger moGartevoFlightSimModsMger = null;
        private SimConnect moSimConnect = null;
        private readonly object moLock = new object();
        private PMDG_NG3_Data? moSnapshot;

        public event EventHandler<FsLogEventArgs> LogMessage;

        public PMDG_DataAnalysis(GartevoFlightSimModsMger oGartevoFlightSimModsMger, SimConnect oSimConnect)
        {
            moGartevoFlightSimModsMger = oGartevoFlightSimModsMger;
            moSimConnect = oSimConnect;
        }

        public void ResetSnapshot()
        {
            lock (moLock)
                moSnapshot = null;
        }

        /// <summary>
        /// Compares the packet with the last one field by field and hands every changed field to
        /// all modules; after a reset every field counts as changed.
        /// </summary>
        public void GetDifferentData(PMDG_NG3_Data oData)
        {
            lock (moLock)
            {
                PMDG_NG3_Data? oPrevious = moSnapshot;
                moSnapshot = oData;

                foreach (FieldInfo oField in maFields)
                {
                    object oValue = oField.GetValue(oData);
                    if (oPrevious == null || !StructuralComparisons.StructuralEqualityComparer.Equals(oField.GetValue(oPrevious.Value), oValue))
                        moGartevoFlightSimModsMger?.ApplyPmdgField(oField.Name, oValue, SimModPF.None);
                }
            }
        }

        /// <summary>
        /// Reapplies every field of the current packet to one module. Returns the number of fields,
        /// 0 when there is no packet.
        /// </summary>
        public int SynchronizeCurrentSnapshot(SimModPF owner)
        {
            lock (moLock)
            {
                if (moSnapshot == null || moGartevoFlightSimModsMger == null)
                    return 0;

                foreach (FieldInfo oField in maFields)
                    moGartevoFlightSimModsMger.ApplyPmdgField(oField.Name, oField.GetValue(moSnapshot.Value), owner);

                return maFields.Length;
            }
        }

        public void Dispose()
        {
            ResetSnapshot();
            LogMessage = null;
            moGartevoFlightSimModsMger = null;
            moSimConnect = null;
        }
    }
}
