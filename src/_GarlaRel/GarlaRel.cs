using System;
using System.Xml.Serialization;
using System.Runtime.InteropServices;

namespace _GarlaRel {
    /// <summary>
    /// Each value is stored as one byte on the device, so existing numbers must never be
    /// renumbered.
    /// </summary>
    public enum TClock : byte {

        Internal16MHz = 0, //0

        External16MHz = 1,

        External20MHz = 2,

        External16MHzPll = 3
    };

    //Placa Hardware YV2
    public enum TPlaca : byte {

        PLACA_FP_I20_V50_0 = 0,

        PLACA_FP_I20_V50_1 = 1,

        PLACA_FP_I20_V55_0 = 2,

        PLACA_FP_I20_V56_0 = 3,

        PLACA_FP_I20_V57_0 = 4,

        PLACA_FP_I20_V58_0 = 5,

        PLACA_FP_I20_V60_0 = 6,

        PLACA_FP_I20_V61_0 = 7,

        //Modelos para 115Kbps
        PLACA_FP_I20_V62 = 80,

        /// <summary>
        /// Values jump to 80 and 81 for the 115Kbps models, so anything from 80 up marks that
        /// group.
        /// </summary>
        PLACA_FP_I20_V62_1 = 81
    };

    //Placa Hardware YV3
    public enum TPlacaSect : byte {
        
        PLACA_FP_C10_V21 = 0,

        //Modelo MB repartos que puede usar modem GPRS
        PLACA_FP_C10_V30 = 1,

        //Modelo MB repartos que puede usar modem GPRS
        PLACA_FP_C10_V31 = 2,

        //Modelo MB repartos que puede usar modem GPRS
        PLACA_FP_C10_V32 = 3,

        //Modelo MB repartos que puede usar modem GPRS
        PLACA_FP_C10_V32_1 = 4,
    };


    //Tiempos OneWire
    public enum TOneWire : byte {

        /// <summary>
        /// Zero, the default of a new struct, means the last timing version.
        /// </summary>
        OW_TIEMPO_VERSION_LAST = 0,

        OW_TIEMPO_VERSION_16 = 1,

        OW_TIEMPO_VERSION_16_10 = 2,

        OW_TIEMPO_VERSION_16_20 = 3
    };

    //Versiones hardware y software
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct Version {

        //Version codigo
        public short Code;

        //--- Parametros hardware -----

        //Clock
        public TClock Clock;

        //Placa
        public TPlaca Placa;

        //OneWire
        public TOneWire OneWire;

        //Tension en Pila
        //0 = sin control
        //1 = control vq 4V
        //2 = control vq 4V + contol VCap Backup (cuando tenga vcap control de carga con 5V)
        public byte PowerVQ;

        //PolyswitchApretado
        //0 = normal
        //1 = control de fosforo cuando VPS = 0 y con PollySwitch presionado no se enciende microcontrolador
        public byte PowerPolySwitch;

        /// <summary>
        /// Reserved bytes keep Version at 13 bytes with Pack = 1 (2 for Code, 5 single-byte fields,
        /// 6 reserved). Removing or reordering any field shifts every later offset in the
        /// byte-for-byte exchange.
        /// </summary>
        public byte Reservado1;
        public byte Reservado2;
        public byte Reservado3;
        public byte Reservado4;
        public byte Reservado5;
        public byte Reservado6;
    }

    /// <summary>
    /// Pack = 1 stops padding after Code, so Clock always sits at offset 2 in both structs.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct VersionSect {

        //Version codigo
        public short Code;

        //--- Parametros hardware -----

        //Clock
        public TClock Clock;

        //Placa
        public TPlacaSect Placa;
        
        
        /// <summary>
        /// Nine reserved bytes make VersionSect 13 bytes as well (2 + 1 + 1 + 9), the same length
        /// as Version.
        /// </summary>
        public byte Reservado0;
        public byte Reservado1;
        public byte Reservado2;
        public byte Reservado3;
        public byte Reservado4;
        public byte Reservado5;
        public byte Reservado6;
        public byte Reservado7;
        public byte Reservado8;
    }


}
