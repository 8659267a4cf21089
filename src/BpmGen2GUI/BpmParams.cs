using BpmGen2GUI.Models;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using static BpmGen2GUI.Utilities;

namespace BpmGen2GUI
{
    /// <summary>
    /// Root object of a definition. The nested section classes share its FORMAT_ and P_LABEL_
    /// constants and its static ValidateParam, so the writer and every parser agree on the same
    /// names and number formats.
    /// </summary>
    public class BpmParams
    {
        /// <summary>
        /// Written as the FileID value and compared exactly by ReadFromStream against the first
        /// header parameter; any other string aborts the read with 'Incorrect FileID'.
        /// </summary>
        public const string BPDEF_FILE_SIGNATURE             = "_BPMDEF_";
        /// <summary>
        /// Written as FileVersion and demanded on read: ReadFromStream range-checks the value with
        /// both minimum and maximum set to this constant, so a file carrying any other version
        /// fails to load.
        /// </summary>
        public const byte   BPDEF_FILE_VERSION               = 1;
        public const byte   BPDEF_MINOR_VERSION              = 1;
        /// <summary>
        /// Version stamped into new definitions and into every loaded one: HandleFileHeaderParam
        /// shows a warning when a file carries a different ToolVersion and then overwrites the
        /// field with this value.
        /// </summary>
        public const byte   BPDEF_TOOL_VERSION               = 7;
        /// <summary>
        /// Default GUID text placed in IbbGuid and TxtSegGuid by their section constructors;
        /// Validate only checks that such text parses as a GUID when the matching source is BIOS
        /// INFO.
        /// </summary>
        public const string BPDEF_DEFAULT_GUID               = "4a4ca1c6-871c-45bb-8801-6910a7aa5807";
        /// <summary>
        /// Cap on ObbGuid entries kept per IBB set; IbbSetParams.HandleParam drops any ObbGuid line
        /// beyond this count without a message.
        /// </summary>
        public const UInt16 OBB_MAX_GUIDS                    = 16;
        /// <summary>
        /// Size of the Ibbe array and exclusive upper bound for IBB set type ids; the constructor
        /// creates one IbbSetParams per slot, and the ranges for IbbSetCount and CurrentIbbSet are
        /// derived from it.
        /// </summary>
        public const Int32  IBB_MAX_SETS                     = 4;
        /// <summary>
        /// Section markers are written on a line of their own and compared with whole trimmed lines
        /// in ReadFromStream, so a marker followed by any extra text is treated as an unknown
        /// section.
        /// </summary>
        public const string MARKER_FILEHEADER                = "# FILEHEADER";
        public const string MARKER_BPM_DEF                   = "# BPM_DEF";
        public const string MARKER_IBB_SET                   = "# IBB_SET";
        public const string MARKER_TXT_ELEMENT               = "# TXT_ELEMENT";
        public const string MARKER_PCD_ELEMENT               = "# PLATFORM_CONFIG_ELEMENT";
        /// <summary>
        /// The three location markers set tpmLocIndex to 0, 1 and 2 while reading, which index
        /// PcdeSetParams.TpmLoc in the same order its constructor fills it.
        /// </summary>
        public const string MARKER_PCDE_TPM1                 = "# TPM1.2_LOCATION";
        public const string MARKER_PCDE_TPM2                 = "# TPM2.0_LOCATION";
        public const string MARKER_PCDE_PTT                  = "# PTT_LOCATION";
        public const string MARKER_PCDE_CNBS                 = "# COMMUNICATION_NEM_BUFFER";
        public const string MARKER_PM_ELEMENT                = "# PLATFORM_MANUFACTURERS_ELEMENT";
        public const string MARKER_PFR_ELEMENT               = "# PLATFORM_FIRMWARE_RESILIENCY_ELEMENT";
        public const string MARKER_SIG                       = "# BPM_SIGNATURE";
        /// <summary>
        /// Matched by prefix, unlike the other markers, because the line carries a value after a
        /// colon; a value above 1 makes the reader skip every parameter line until the next marker.
        /// </summary>
        public const string MARKER_MINOR_VERSION             = "# MINOR_VERSION_ADDITIONS";
        /// <summary>
        /// Written last; no parameters follow it, so when read it only becomes the current section.
        /// </summary>
        public const string MARKER_EOF                       = "#EOF";
        /// <summary>
        /// Parameter names serve both as the text before the colon when writing and as the case
        /// labels in every HandleParam; renaming one changes the file format, and files using the
        /// old name then hit the 'Unexpected parameter' prompt.
        /// </summary>
        public const string P_LABEL_FILESIG                  = "FileID";
        public const string P_LABEL_FILEVERSION              = "FileVersion";
        public const string P_LABEL_TOOLVERSION              = "ToolVersion";
        public const string P_LABEL_FILEDATE                 = "FileDate";
        public const string P_LABEL_TOOLDATE                 = "ToolDate";
        public const string P_LABEL_BUILDDATE                = "BuildDate";
        public const string P_LABEL_PLATFORM_RULES           = "PlatformRules";
        public const string P_LABEL_BPMSTRUTVERSION          = "BpmStrutVersion";
        public const string P_LABEL_BPM_REVISION             = "BpmRevision";
        public const string P_LABEL_BPM_REV_AUTOINC          = "BpmRevAutoInc";
        public const string P_LABEL_BPM_REVOCATION           = "BpmRevocation";
        public const string P_LABEL_ACM_REVOCATION           = "AcmRevocation";
        public const string P_LABEL_NEM_PAGES                = "NEMPages";
        public const string P_LABEL_IBB_SETCOUNT             = "IbbSetCount";
        public const string P_LABEL_CURRENT_IBB_SET          = "CurrentIbbSet";
        public const string P_LABEL_IBB_SET_TYPE             = "IbbSetType";
        public const string P_LABEL_IBB_SET_INCLUDE          = "IbbSetInclude";
        public const string P_LABEL_PBET_VALUE               = "PBETValue";
        public const string P_LABEL_MCHBAR                   = "MCHBAR";
        public const string P_LABEL_VTD_BAR                  = "VTD_BAR";
        public const string P_LABEL_DMAPROT_CALC             = "DmaProtAutoCalc";
        public const string P_LABEL_DMAPROT_BASE0            = "DmaProtBase0";
        public const string P_LABEL_DMAPROT_LIMIT0           = "DmaProtLimit0";
        public const string P_LABEL_DMAPROT_BASE1            = "DmaProtBase1";
        public const string P_LABEL_DMAPROT_LIMIT1           = "DmaProtLimit1";
        public const string P_LABEL_IBB_FLAGS                = "IbbFlags";
        public const string P_LABEL_IBB_HASH_ALG             = "IbbHashAlgID";
        public const string P_LABEL_IBB_ENTRY                = "IbbEntry";
        public const string P_LABEL_IBB_SEG_BASE             = "IbbSegBase";
        public const string P_LABEL_IBB_SEG_SIZE             = "IbbSegSize";
        public const string P_LABEL_IBB_SEG_HASHED           = "IbbSegHashed";
        public const string P_LABEL_IBB_SEG_CACHETYPE        = "IbbSegCacheType";
        public const string P_LABEL_POSTIBB_HASHALG          = "PostIbbHashAlgID";
        public const string P_LABEL_POSTIBB_HASHSOURCE       = "PostIBBHashSource";
        public const string P_LABEL_POSTIBB_HASHFILE         = "PostIbbHashFile";
        public const string P_LABEL_IBBSEG_SOURCE            = "IbbSegSource";
        public const string P_LABEL_IBBSEG_FILE              = "IbbSegFile";
        public const string P_LABEL_IBB_GUID                 = "IbbGuid";
        public const string P_LABEL_OBB_HASH_ALG             = "ObbHashAlgID";
        public const string P_LABEL_OBB_FULL_FV_HASH         = "ObbFullFvHash";
        public const string P_LABEL_OBB_HASH_SOURCE          = "ObbHashSource";
        public const string P_LABEL_OBB_HASH_FILE            = "ObbHashFile";
        public const string P_LABEL_OBB_GUID                 = "ObbGuid";
        public const string P_LABEL_OBB_GUID_COUNT           = "ObbGuidCount";
        public const string P_LABEL_TXT_INCLUDE              = "TxtInclude";
        public const string P_LABEL_PCD_INCLUDE              = "PcdInclude";
        public const string P_LABEL_PCD_DATA                 = "PcdDataFile";
        public const string P_LABEL_TXT_MIN_SVN              = "MinSvn";
        public const string P_LABEL_TXT_FLAGS                = "TxtFlags";
        public const string P_LABEL_TXT_STRIDE_SIZE          = "StrideSize";
        public const string P_LABEL_ACPI_BASE                = "AcpiBase";
        public const string P_LABEL_PWRM_BASE                = "PwrmBase";
        public const string P_LABEL_PD_USE_DEFAULT           = "PdUseDefault";
        public const string P_LABEL_PD_MINUTES               = "PdMinutes";
        public const string P_LABEL_PD_SECONDS               = "PdSeconds";
        public const string P_LABEL_PTT_CMOSOFFSET0          = "PttCmosOffset0";
        public const string P_LABEL_PTT_CMOSOFFSET1          = "PttCmosOffset1";
        public const string P_LABEL_TXTSEG_SOURCE            = "TxtSegSource";
        public const string P_LABEL_TXTSEG_GUID              = "TxtSegGuid";
        public const string P_LABEL_TXTSEG_HASHALG           = "TxtSegHashAlgID";
        public const string P_LABEL_PDREQ_LOCATION           = "PdReqLocation";
        public const string P_LABEL_CMOS_INDEXREG            = "CmosIndexRegister";
        public const string P_LABEL_CMOS_DATAREG             = "CmosDataRegister";
        public const string P_LABEL_CMOS_INDEXOFFSET         = "CmosIndexOffset";
        public const string P_LABEL_CMOS_BITFIELDWIDTH       = "CmosBitFieldWidth";
        public const string P_LABEL_CMOS_BITFIELDPOS         = "CmosBitFieldPosition";
        public const string P_LABEL_TPM_INDEXHANDLE          = "TpmIndexHandle";
        public const string P_LABEL_TPM_BYTEOFFSET           = "TpmByteOffset";
        public const string P_LABEL_TPM_BITFIELDWIDTH        = "TpmBitFieldWidth";
        public const string P_LABEL_TPM_BITFIELDPOS          = "TpmBitFieldPosition";
        public const string P_LABEL_CNBS_BASE                = "CnbsBase";
        public const string P_LABEL_CNBS_SIZE                = "CnbsSize";
        public const string P_LABEL_CNBS_INCLUDE             = "CnbsInclude";
        public const string P_LABEL_PFRS_INCLUDE             = "PfrsInclude";
        public const string P_LABEL_PFRS_CTRL_FLAGS          = "PfrsControlFlags";
        public const string P_LABEL_PFRS_CPLD_ADDR           = "PfrsCpldSmbusAddr";
        public const string P_LABEL_PFRS_PCH_ACTIVE          = "PfrsPchActiveOffset";
        public const string P_LABEL_PFRS_PCH_RECOVERY        = "PfrsPchRecoveryOffset";
        public const string P_LABEL_PFRS_PCH_STAGING         = "PfrsPchStagingOffset";
        public const string P_LABEL_PFRS_BMC_ACTIVE          = "PfrsBmcActiveOffset";
        public const string P_LABEL_PFRS_BMC_RECOVERY        = "PfrsBmcRecoveryOffset";
        public const string P_LABEL_PFRS_BMC_STAGING         = "PfrsBmcStagingOffset";
        public const string P_LABEL_PMDE_INCLUDE             = "PmdeInclude";
        public const string P_LABEL_PMDE_FILE                = "PmdeFile";
        public const string P_LABEL_BPMSIG_SOURCE            = "BpmSigSource";
        public const string P_LABEL_BPMSIG_HASHALG           = "BpmSigHashAlgID";
        public const string P_LABEL_BPMSIG_KEYTYPE           = "BpmSigKeyType";
        public const string P_LABEL_BPMSIG_SCHEME            = "BpmSigScheme";
        public const string P_LABEL_BPMKEY_SIZE              = "BpmKeySizeBits";
        public const string P_LABEL_BPMSIG_PUBKEY            = "BpmSigPubKey";
        public const string P_LABEL_BPMSIG_PRIVKEY           = "BpmSigPrivKey";
        public const string P_LABEL_BPMSIG_BATCH             = "BpmSigBatch";
        public const string P_LABEL_BPMSIG_DATA              = "BpmSigData";
        public const string P_LABEL_BPMSIG_SIG               = "BpmSigXSig";
        public const string P_LABEL_BPMSIG_DATA_TYPE         = "BpmSigDataType";
        /// <summary>
        /// Comment lines the IBB set writer emits verbatim after IbbFlags; each starts with '//',
        /// so ReadFromStream skips them when the file is read back.
        /// </summary>
        public const string COMMENT_IBB_FLAGS1               = "//    Bit0 : Enable DMA Protection;";
        public const string COMMENT_IBB_FLAGS2               = "//    Bit1 : Issue TPM Start-up from Locality 3;";
        public const string COMMENT_IBB_FLAGS3               = "//    Bit2 : Extend Authority Measurements into the Authority PCR;";
        public const string COMMENT_IBB_FLAGS4               = "//    Bit3 : On error: Leave TPM Hierarchies enabled. Cap all PCRs;";
        public const string COMMENT_IBB_FLAGS5               = "//    Bit4 : Top Swap Supported;";
        public const string COMMENT_IBB_FLAGS6               = "//    Bit5 : Force (MK)TME;";
        public const string COMMENT_IBB_FLAGS7               = "//    Bit6 : Enforce SPIRAL specification between BIOS/CSE";
        public const string COMMENT_IBB_FLAGS8               = "//    Bit7 : SRTM Attenstation Control";
        public const string COMMENT_IBB_FLAGS9               = "//    Bit8 : Force Communication NEM Buffer";
        /// <summary>
        /// TxtFlags layout lines written by TxteSetParams.WriteToStream in constant-name order 1 to
        /// 12, then 15, 13 and 14; like the IBB flag lines they start with '//' and are dropped on
        /// read.
        /// </summary>
        public const string COMMENT_TXT_FLAGS1               = "// [4:0] = TXT execution profile";
        public const string COMMENT_TXT_FLAGS2               = "//     00000b – Use Default based on HW";
        public const string COMMENT_TXT_FLAGS3               = "//     00001b - Server Profile";
        public const string COMMENT_TXT_FLAGS4               = "//     00010b - Client Profile";
        public const string COMMENT_TXT_FLAGS5               = "// [6:5] = “Memory scrubbing” policy";
        public const string COMMENT_TXT_FLAGS6               = "//     00b - Trust Verified BIOS";
        public const string COMMENT_TXT_FLAGS7               = "//     01b - Trust Any BIOS";
        public const string COMMENT_TXT_FLAGS8               = "//     10b - Trust No BIOS";
        public const string COMMENT_TXT_FLAGS9               = "// [8:7] = Backup Policy";
        public const string COMMENT_TXT_FLAGS10              = "//     00b - Default";
        public const string COMMENT_TXT_FLAGS11              = "//     01b - Power Down";
        public const string COMMENT_TXT_FLAGS12              = "//     10b - Unbreakable Shutdown";
        public const string COMMENT_TXT_FLAGS15              = "//     11b - PFR Recovery";
        public const string COMMENT_TXT_FLAGS13              = "// [31] = Reset AUX control (1=AUX Reset leaf will delete AUX Index)";
        public const string COMMENT_TXT_FLAGS14              = "//MemoryDepletion Power Down";
        public const string COMMENT_TXTE_SEGMENTS            = "//TXTE Segments";
        public const string COMMENT_POWER_DOWN               = "//    Power down request location for CMOS";
        /// <summary>
        /// Code strings stored in the file for each algorithm; AlgTableEntry maps them to and from
        /// TPM_ALG_ID values, and the NULL entry is the fallback substituted when the user accepts
        /// an unknown algorithm.
        /// </summary>
        public const string HASH_ALG_TYPE__NULL              = "0x10"; // uses text for BpDef
        public const string HASH_ALG_TYPE__SHA1              = "0x04";
        public const string HASH_ALG_TYPE__SHA256            = "0x0B";
        public const string HASH_ALG_TYPE__SHA384            = "0x0C";
        public const string HASH_ALG_TYPE__SHA512            = "0x0D";
        public const string HASH_ALG_TYPE__SM3               = "0x12";
        public const string KEY_ALG_TYPE__RSA                = "0x01";
        public const string KEY_ALG_TYPE__ECC                = "0x23";
        public const string SIGN_ALG_TYPE__RSASSA            = "0x14";
        public const string SIGN_ALG_TYPE__RSAPSS            = "0x16";
        public const string SIGN_ALG_TYPE__ECDSA             = "0x18";
        public const string SIGN_ALG_TYPE__SM2               = "0x1B";
        /// <summary>
        /// IBB set type strings: the digit before the colon equals the TypeId of the matching
        /// IbbSetTypeEntry. FileParam.Parse splits only at the first colon, so the line
        /// 'IbbSetType:&lt;tab&gt;0:ColdBoot' yields the value '0:ColdBoot', which FromString then
        /// matches whole.
        /// </summary>
        public const string BPM_SET_TYPE__COLDBOOT           = "0:ColdBoot";
        public const string BPM_SET_TYPE__S3RESUME           = "1:S3Resume";
        public const string BPM_SET_TYPE__MEM_SCRUB          = "2:MemScrub";
        public const string BPM_SET_TYPE__UNKNOWN            = "3:Unknown";
        /// <summary>
        /// Hash source choices kept as plain strings; Validate requires the post-IBB hash file to
        /// exist when PostIBBHashSource equals File.
        /// </summary>
        public const string BPM_HASH_SOURCE__CALC            = "Calculate";
        public const string BPM_HASH_SOURCE__FILE            = "File";
        /// <summary>
        /// Segment source strings compared with == against IbbSegSource and TxtSegSource; MANUAL
        /// switches IbbSetParams into its segment state machine, and BIOS INFO makes Validate
        /// require a parsable GUID.
        /// </summary>
        public const string BPM_SEG_SOURCE__FIT              = "FIT";
        public const string BPM_SEG_SOURCE__BIOS             = "BIOS INFO";
        public const string BPM_SEG_SOURCE__MANUAL           = "MANUAL";
        public const string BPM_SEG_SOURCE__IBB              = "IBB";
        public const string BPM_SEG_SOURCE__FILE             = "File";
        public const string TXT_PD_POL__OVERRIDE             = "Override";
        public const string TXT_PD_POL__EXTEND               = "Extend";
        /// <summary>
        /// Power-down request location strings; PcdeSetParams defaults PdReqLocation to TPM and
        /// stores whatever text the file gives without matching it against these.
        /// </summary>
        public const string PD_REQUEST_LOC__CMOS             = "CMOS";
        public const string PD_REQUEST_LOC__TPM              = "TPM";
        public const string PD_REQUEST_LOC__NULL             = "NULL";
        /// <summary>
        /// Inclusive bounds passed to ValidateParam by the section parsers: a value equal to either
        /// bound is accepted, anything outside throws ParameterValidationException with the field
        /// name and line.
        /// </summary>
        public const UInt64 RANGE_MIN_BPM_REVISION           = 0; // dec
        public const UInt64 RANGE_MAX_BPM_REVISION           = 255; // dec
        public const UInt64 RANGE_MIN_BPM_REVOCATION         = 0; // dec
        public const UInt64 RANGE_MAX_BPM_REVOCATION         = 15; // dec
        public const UInt64 RANGE_MIN_ACM_REVOCATION         = 0; // dec
        public const UInt64 RANGE_MAX_ACM_REVOCATION         = 15; // dec
        /// <summary>
        /// NEMPages must lie in 1 through 1024; the constructor default of 4 sits inside this
        /// range.
        /// </summary>
        public const UInt64 RANGE_MIN_NEM_PAGES              = 1; // dec
        public const UInt64 RANGE_MAX_NEM_PAGES              = 1024; // dec
        /// <summary>
        /// A file's IbbSetCount is checked against 1 through IBB_MAX_SETS but not kept, because the
        /// IbbSetCount property recomputes the count from the sets' Include flags.
        /// </summary>
        public const UInt64 RANGE_MIN_IBB_SETCOUNT           = 1; // dec
        public const UInt64 RANGE_MAX_IBB_SETCOUNT           = IBB_MAX_SETS; // dec
        /// <summary>
        /// CurrentIbbSet is a zero-based slot index, so its maximum is IBB_MAX_SETS - 1, which is
        /// 3.
        /// </summary>
        public const UInt64 RANGE_MIN_CURRENT_IBB_SET        = 0; // dec
        public const UInt64 RANGE_MAX_CURRENT_IBB_SET        = (IBB_MAX_SETS - 1); // dec
        public const UInt64 RANGE_MIN_PBET_VALUE             = 0; // dec
        public const UInt64 RANGE_MAX_PBET_VALUE             = 15; // dec
        public const UInt64 RANGE_MIN_MCHBAR                 = 0; // dec
        /// <summary>
        /// 4294967295 is UInt32.MaxValue, so these checks accept any 32-bit value; IBB_MCHBAR and
        /// VTD_BAR are UInt64 fields, so for them the bound does limit what a file may carry.
        /// </summary>
        public const UInt64 RANGE_MAX_MCHBAR                 = 4294967295; // dec
        public const UInt64 RANGE_MIN_VTD_BAR                = 0; // dec
        public const UInt64 RANGE_MAX_VTD_BAR                = 4294967295; // dec
        public const UInt64 RANGE_MIN_DMAPROT_BASE0          = 0; // dec
        public const UInt64 RANGE_MAX_DMAPROT_BASE0          = 4294967295; // dec
        public const UInt64 RANGE_MIN_DMAPROT_LIMIT0         = 0; // dec
        public const UInt64 RANGE_MAX_DMAPROT_LIMIT0         = 4294967295; // dec
        public const UInt64 RANGE_MIN_DMAPROT_BASE1          = 0; // dec
        public const UInt64 RANGE_MAX_DMAPROT_BASE1          = 4294967295; // dec
        public const UInt64 RANGE_MIN_DMAPROT_LIMIT1         = 0; // dec
        public const UInt64 RANGE_MAX_DMAPROT_LIMIT1         = 4294967295; // dec
        public const UInt64 RANGE_MIN_IBB_FLAGS              = 0; // dec
        public const UInt64 RANGE_MAX_IBB_FLAGS              = 4294967295; // dec
        public const UInt64 RANGE_MIN_IBB_ENTRY              = 0; // dec
        public const UInt64 RANGE_MIN_IBB_ENTRY_TOP_CACHE    = 4294967232; // dec
        public const UInt64 RANGE_MIN_IBB_ENTRY_TOP_64KB     = 4294901760; // dec
        public const UInt64 RANGE_MAX_IBB_ENTRY              = 4294967295; // dec
        public const UInt64 RANGE_MIN_TXT_STRIDE_SIZE        = 0; // dec
        public const UInt64 RANGE_MAX_TXT_STRIDE_SIZE        = 255; // dec
        public const UInt64 RANGE_MIN_TXT_FLAGS              = 0; // dec
        public const UInt64 RANGE_MAX_TXT_FLAGS              = 4294967295; // dec
        public const UInt64 RANGE_MIN_ACPI_BASE              = 0; // dec
        public const UInt64 RANGE_MAX_ACPI_BASE              = 65535; // dec
        public const UInt64 RANGE_MIN_PWRM_BASE              = 0; // dec
        public const UInt64 RANGE_MAX_PWRM_BASE              = 4294967295; // dec
        public const UInt64 RANGE_MIN_PD_MINUTES             = 0; // dec
        public const UInt64 RANGE_MAX_PD_MINUTES             = 10; // dec
        public const UInt64 RANGE_MIN_PD_SECONDS             = 0; // dec
        public const UInt64 RANGE_MAX_PD_SECONDS             = 600; // dec
        /// <summary>
        /// Offsets inside the CMOS index space must lie in 0x0E through 0x7F; the constructor
        /// defaults 0x7D, 0x7E and 0x7F all fall inside.
        /// </summary>
        public const UInt64 RANGE_MIN_PTT_CMOSOFFSET0        = 0x0E; // dec
        public const UInt64 RANGE_MAX_PTT_CMOSOFFSET0        = 0x7F; // dec
        public const UInt64 RANGE_MIN_PTT_CMOSOFFSET1        = 0x0E; // dec
        public const UInt64 RANGE_MAX_PTT_CMOSOFFSET1        = 0x7F; // dec
        public const UInt64 RANGE_MIN_TPM_INDEXHANDLE        = 0; // dec
        public const UInt64 RANGE_MAX_TPM_INDEXHANDLE        = 4294967295; // dec
        public const UInt64 RANGE_MIN_TPM_BYTEOFFSET         = 0; // dec
        public const UInt64 RANGE_MAX_TPM_BYTEOFFSET         = 255; //  dec
        /// <summary>
        /// Widths of 3 to 32 and positions of 0 to 29 are validated independently by the TPM and
        /// CMOS location parsers.
        /// </summary>
        public const UInt64 RANGE_MIN_TPM_BITFIELDWIDTH      = 3; // dec
        public const UInt64 RANGE_MAX_TPM_BITFIELDWIDTH      = 32; // dec
        public const UInt64 RANGE_MIN_TPM_BITFIELDPOS        = 0; // dec
        public const UInt64 RANGE_MAX_TPM_BITFIELDPOS        = 29; // dec
        public const UInt64 RANGE_MIN_CMOS_INDEXREG          = 0; // dec
        public const UInt64 RANGE_MAX_CMOS_INDEXREG          = 65535; // dec
        public const UInt64 RANGE_MIN_CMOS_DATAREG           = 0; // dec
        public const UInt64 RANGE_MAX_CMOS_DATAREG           = 65535; // dec
        public const UInt64 RANGE_MIN_CMOS_INDEXOFFSET       = 0x0E; // dec
        public const UInt64 RANGE_MAX_CMOS_INDEXOFFSET       = 0x7F; // dec
        public const UInt64 RANGE_MIN_CMOS_BITFIELDWIDTH     = 3; // dec
        public const UInt64 RANGE_MAX_CMOS_BITFIELDWIDTH     = 32; // dec
        public const UInt64 RANGE_MIN_CMOS_BITFIELDPOS       = 0; // dec
        public const UInt64 RANGE_MAX_CMOS_BITFIELDPOS       = 29; // dec
        public const UInt64 RANGE_MIN_CNBS_BASE              = 0; // dec
        public const UInt64 RANGE_MAX_CNBS_BASE              = 4294967295; // dec
        public const UInt64 RANGE_MIN_CNBS_SIZE              = 0; // dec
        public const UInt64 RANGE_MAX_CNBS_SIZE              = 4294967295; // dec
        /// <summary>
        /// Allowed BpmKeySizeBits values, checked by exact match through the array overload of
        /// ValidateParam; any of the four is accepted whatever BpmSigKeyType says.
        /// </summary>
        public static readonly UInt64[] RANGE_KEY_SIZE_ALLOWED = { 2048, 3072, 256, 384 }; // dec
        /// <summary>
        /// Hash algorithms CheckRules accepts for included IBB sets: this list when the rules id is
        /// None, the single-entry list for CnlClient, and the third list for any other rule id.
        /// </summary>
        public static readonly HashAlgorithm[] RANGE_HASH_ALG_ALLOWED_NO_RULES        =
            { HashAlgorithm.Sha256, HashAlgorithm.Sha384, HashAlgorithm.Sha512, HashAlgorithm.Sm3, HashAlgorithm.Sha1};
        public static readonly HashAlgorithm[] RANGE_HASH_ALG_ALLOWED_CNL_CLIENT_RULES = { HashAlgorithm.Sha256 };
        public static readonly HashAlgorithm[] RANGE_HASH_ALG_ALLOWED_OTHER_RULES = { HashAlgorithm.Sha256, HashAlgorithm.Sha384,
            HashAlgorithm.Sha512, HashAlgorithm.Sm3};
        /// <summary>
        /// Cache type words written after each manual IBB segment and matched case-sensitively on
        /// read; any other word aborts parsing.
        /// </summary>
        public const string IBB_CACHE_TYPE_WP                = "WP";
        public const string IBB_CACHE_TYPE_WB                = "WB";
        // private variables used for file I/O
        private const string FORMAT_MARKER                   = "//\n{0}\n";
        private const string FORMAT_MARKER_NO_COMMENT        = "{0}\n";
        /// <summary>
        /// Each parameter is written as name, colon, tab, value. FORMAT_LABEL_HEX prints uppercase
        /// hex with a 0x prefix and no padding, so NEMPages 4 becomes '0x4'; FORMAT_LABEL_HEX16
        /// pads to 16 digits, so MCHBAR 0xFED10000 becomes '0x00000000FED10000'.
        /// </summary>
        private const string FORMAT_LABEL_SIMPLE             = "{0}:\t{1}\n";
        private const string FORMAT_LABEL_HEX                = "{0}:\t0x{1:X}\n";
        private const string FORMAT_LABEL_HEX16              = "{0}:\t0x{1:X16}\n";
        /// <summary>
        /// Section markers the user chose to skip during the current read; ReadFromStream replaces
        /// the list at the start of every call, so a choice does not carry over to the next file,
        /// and being static it is shared by all instances.
        /// </summary>
        private static List<string> IgnoreHeaders;

        // public data members
        public Byte                     FileVersion;
        public Byte                     ToolVersion;
        /// <summary>
        /// Kept as DateTime but written and read as yyyyMMdd text, so any time of day is lost on a
        /// save and reload.
        /// </summary>
        public DateTime                 ToolDate;
        public DateTime                 FileDate;
        /// <summary>
        /// Written through its string form and read back with PlatformRules.FromOutputString; an
        /// unrecognised value becomes PlatformRules.None only if the user presses OK.
        /// </summary>
        public PlatformRules            PlatformRules;
        /// <summary>
        /// In memory a small index from 0 to 5 set by HandleBpmDefParam, while a file may carry raw
        /// values such as 0x21 that the reader maps onto that index.
        /// </summary>
        public Byte                     BpmStructVersion;
        /// <summary>
        /// Not taken from files: HandleBpmDefParam accepts the BpmRevAutoInc label and discards it,
        /// and WriteToStream does not emit it, so it lasts only for the session and drives
        /// AutoIncrement.
        /// </summary>
        public Boolean                  BpmRevAutoInc;
        public Byte                     BpmRevision;
        public Byte                     BpmRevocation;
        public Byte                     AcmRevocation;
        /// <summary>
        /// UInt16 so that values up to the 1024 maximum fit; the file carries it in hex.
        /// </summary>
        public UInt16                   NEMPages;//uint8_t    NemPages;
        public Byte                     ObbDisplayGuid;
        /// <summary>
        /// Zero-based slot index written as CurrentIbbSet; it is range-checked but not matched
        /// against which slots are included.
        /// </summary>
        public Byte                     CurrentIbbSet;
        /// <summary>
        /// Counted from the Include flags instead of stored, so the IbbSetCount line written always
        /// matches the number of IBB sets written. For a fresh definition only slot 0 is included,
        /// giving 1.
        /// </summary>
        public Byte                     IbbSetCount {
            get {
                Byte count=0;
                foreach( IbbSetParams elem in Ibbe ) {
                    if( elem.Include == true ) {
                        count++;
                    }
                }
                return count;
            }
        }
        /// <summary>
        /// Same count as IbbSetCount but skipping null slots and returning an int.
        /// </summary>
        public int                      NumberOfIbbSets {
            get {
                int count = 0;
                foreach( IbbSetParams elem in Ibbe ) {
                    if( elem != null && elem.Include == true ) {
                        count++;
                    }
                }
                return count;
            }
        }
        /// <summary>
        /// Indexed by IBB set TypeId, 0 ColdBoot through 3 Unknown. ReadFromStream replaces a whole
        /// slot when a file defines that set; slots a file omits keep their constructor defaults,
        /// in which only slot 0 is included.
        /// </summary>
        public IbbSetParams[]           Ibbe;
        public TxteSetParams            Txte;
        public PcdeSetParams            Pcde;
        public PmeSetParams             Pme;
        public PfrSetParams             Pfr;
        public SignatureConfiguration   Signature;

        /// <summary>
        /// Command Constructor
        /// </summary>
        public BpmParams()
        {
            FileVersion = BPDEF_FILE_VERSION;
            ToolVersion = BPDEF_TOOL_VERSION;
            // The tool date is counted in days from the fixed base in the code using the
            // assembly's build number; a build number of 30 gives a date 30 days after that base.
            ToolDate = new DateTime( 2000, 1, 1 ).AddDays( Assembly.GetExecutingAssembly().GetName().Version.Build );
            FileDate = DateTime.Now;
            PlatformRules = PlatformRules.None;
            // 0x05 is the index the reader assigns to any struct version value it does not list.
            BpmStructVersion = 0x05;
            BpmRevAutoInc = false;
            BpmRevision = 0;
            BpmRevocation = 0;
            AcmRevocation = 0;
            NEMPages = 4;
            // One slot per set type; the loop runs over the array length, so the IbbSetParams(int)
            // check against IBB_MAX_SETS is never triggered here.
            Ibbe = new IbbSetParams[IBB_MAX_SETS];
            for( int i=0; i < Ibbe.Length; i++ ) {
                Ibbe[i] = new IbbSetParams( i );
            }
            Txte = new TxteSetParams();
            Pcde = new PcdeSetParams();
            Pme = new PmeSetParams();
            Pfr = new PfrSetParams();
            Signature = new SignatureConfiguration();
        }
        /// <summary>
        /// Writes the definition to a file
        /// </summary>
        /// <param name="file"></param>
        public void WriteToFile( string file )
        {
            // Disposing the writer at the end of the block flushes and closes the file; the writer
            // and its encoding come from Utilities.GetEncodedStreamWriter.
            using( StreamWriter sw = GetEncodedStreamWriter( file ) ) {
                WriteToStream( sw );
            }
        }
        /// <summary>
        /// Writes the definition to a string
        /// </summary>
        public string WriteToString()
        {
            // Uses the same WriteToStream code as the file path, so the returned text has the same
            // lines a saved file would contain.
            StringBuilder sb = new StringBuilder();
            using (StringWriter sw = new StringWriter( sb ))
            {
                WriteToStream( sw );
            }
            return sb.ToString();
        }
        /// <summary>
        /// Reads a definition from a file
        /// </summary>
        /// <param name="file"></param>
        public static BpmParams ReadFromFile( string file )
        {
            // StreamReader's default constructor detects a byte order mark and otherwise reads
            // UTF-8; the reader is closed even when parsing throws.
            using( StreamReader sr = new StreamReader( file ) ) {
                return ReadFromStream( sr );
            }
        }
        
        /// <summary>
        /// Writes sections in the order the reader enforces for the header: FileID and FileVersion
        /// must be the first two header parameters or loading fails. Only included IBB sets are
        /// written, so an excluded set is absent from the file and comes back with constructor
        /// defaults on reload.
        /// </summary>
        public void WriteToStream( TextWriter sw )
        {
            // The header marker is written without the '//' line, so the file begins directly with
            // it.
            sw.Write( FORMAT_MARKER_NO_COMMENT, MARKER_FILEHEADER );
            // FileVersion is written from the constant, not from the FileVersion field.
            sw.Write( FORMAT_LABEL_SIMPLE, P_LABEL_FILESIG, BPDEF_FILE_SIGNATURE );
            sw.Write( FORMAT_LABEL_SIMPLE, P_LABEL_FILEVERSION, BPDEF_FILE_VERSION );
            sw.Write( FORMAT_LABEL_SIMPLE, P_LABEL_TOOLVERSION, ToolVersion );
            // Both dates use the yyyyMMdd pattern that HandleFileHeaderParam parses with
            // ParseExact.
            sw.Write( FORMAT_LABEL_SIMPLE, P_LABEL_TOOLDATE, ToolDate.ToString( "yyyyMMdd" ) );
            sw.Write( FORMAT_LABEL_SIMPLE, P_LABEL_FILEDATE, FileDate.ToString( "yyyyMMdd" ) );
            
            sw.Write( FORMAT_MARKER, MARKER_BPM_DEF );
            sw.Write( FORMAT_LABEL_SIMPLE, P_LABEL_PLATFORM_RULES, PlatformRules );
            sw.Write( FORMAT_LABEL_HEX, P_LABEL_BPMSTRUTVERSION, BpmStructVersion );
            sw.Write( FORMAT_LABEL_SIMPLE, P_LABEL_BPM_REVISION, BpmRevision );
            sw.Write( FORMAT_LABEL_SIMPLE, P_LABEL_BPM_REVOCATION, BpmRevocation );
            sw.Write( FORMAT_LABEL_SIMPLE, P_LABEL_ACM_REVOCATION, AcmRevocation );
            sw.Write( FORMAT_LABEL_HEX, P_LABEL_NEM_PAGES, NEMPages );
            // The count comes from the property, not from any IbbSetCount value read earlier.
            sw.Write( FORMAT_LABEL_SIMPLE, P_LABEL_IBB_SETCOUNT, IbbSetCount);
            sw.Write( FORMAT_LABEL_SIMPLE, P_LABEL_CURRENT_IBB_SET, CurrentIbbSet );

            // Null slots and slots with Include false are skipped, so the number of IBB_SET
            // sections equals IbbSetCount.
            foreach( IbbSetParams ibbe in Ibbe ) {
                if( ibbe != null && ibbe.Include == true ) {
                    ibbe.WriteToStream( sw );
                }
            }
            // The TXT, PCD and PM elements are written whether or not their include flags are set,
            // so their values survive a save and reload even when disabled.
            Txte.WriteToStream( sw );
            Pcde.WriteToStream( sw );
            Pme.WriteToStream( sw );
            // The PFR element is written only when BpmStructVersion is greater than 0x21; without
            // that section in the file, Pfr keeps its constructor defaults on reload.
            if( BpmStructVersion > 0x21 ) {
                Pfr.WriteToStream( sw );
            }
            sw.Write( FORMAT_MARKER, MARKER_SIG );
            sw.Write( FORMAT_LABEL_SIMPLE, P_LABEL_BPMSIG_SOURCE, Signature.Source );
            sw.Write( FORMAT_LABEL_SIMPLE, P_LABEL_BPMSIG_HASHALG, AlgTableEntry.GetAlgString( Signature.HashAlg.Id, 0 ) );
            sw.Write( FORMAT_LABEL_SIMPLE, P_LABEL_BPMSIG_KEYTYPE, AlgTableEntry.GetAlgString( Signature.KeyType.Value, 0 ) );
            sw.Write( FORMAT_LABEL_SIMPLE, P_LABEL_BPMSIG_SCHEME, AlgTableEntry.GetAlgString( Signature.Scheme.Value, 0 ) );
            sw.Write( FORMAT_LABEL_SIMPLE, P_LABEL_BPMKEY_SIZE, Signature.KeySize );
            sw.Write( FORMAT_LABEL_SIMPLE, P_LABEL_BPMSIG_PUBKEY, Signature.PublicKeyFilename );
            sw.Write( FORMAT_LABEL_SIMPLE, P_LABEL_BPMSIG_PRIVKEY, Signature.PrivateKeyFilename );
            sw.Write( FORMAT_LABEL_SIMPLE, P_LABEL_BPMSIG_BATCH, Signature.BatchFilename );
            sw.Write( FORMAT_LABEL_SIMPLE, P_LABEL_BPMSIG_DATA, Signature.DataFilename );
            sw.Write( FORMAT_LABEL_SIMPLE, P_LABEL_BPMSIG_DATA_TYPE, Signature.SigDataType );
            sw.Write( FORMAT_LABEL_SIMPLE, P_LABEL_BPMSIG_SIG, Signature.SignatureFilename );

            // #EOF gets the same '//' line before it as the other markers.
            sw.Write( FORMAT_MARKER, MARKER_EOF );
        }
        /// <summary>
        /// Parses a single BPM definition string
        /// </summary>
        /// <param name="sr"></param>
        /// <returns></returns>
        public static BpmParams ReadFromStream( StreamReader sr )
        {
            string line;
            string currentSection = "";
            // Set at each IBB_SET marker and reused by the following lines; other markers do not
            // clear it.
            IbbSetParams currentIbbSet = null;

            BpmParams bp = new BpmParams();

            bool fileHeaderIsIdentified = false;
            bool fileHeaderIsVersioned = false;
            // True while lines after a MINOR_VERSION_ADDITIONS marker with a value above 1 are
            // being skipped; every '#' line resets it first.
            bool minorRev = false;
            int tpmLocIndex = 0;
            // Counts every physical line, blank and comment lines included, so the line numbers in
            // errors match the file as seen in an editor.
            int lineNumber = 0;

            IgnoreHeaders = new List<string>();
            

            while( (line = sr.ReadLine()) != null ) {
                lineNumber++;
                // Lines are trimmed first, so indented markers and parameters are accepted.
                line = line.Trim();
                // Blank lines and any line starting with '/' are dropped; this is how the '//'
                // separator lines and the flag comment lines the writers emit disappear on reload.
                if( string.IsNullOrWhiteSpace( line ) || line.StartsWith( "/" )  )
                    continue;
                if( line.StartsWith( "#" ) ) {
                    minorRev = false;
                    // The minor-version line is not a section: currentSection stays on the
                    // previous marker, so with a value of 1 or less the following lines still go
                    // to the previous section's handler. Example: '# MINOR_VERSION_ADDITIONS: 2'
                    // parses to name '# MINOR_VERSION_ADDITIONS' and value '2', which starts
                    // skipping.
                    if( line.StartsWith( MARKER_MINOR_VERSION ) ) {
                        FileParam version = FileParam.Parse( line );
                        if( Convert.ToInt32( version.Value ) > 1 ) {
                            minorRev = true;
                            continue;
                        }
                        continue;
                    }
                    // Every other '#' line becomes the current section, unknown ones included; an
                    // unknown section is only reported when a parameter line arrives under it, so
                    // an empty unknown section passes without a prompt.
                    currentSection = line;
                    if( currentSection == MARKER_IBB_SET ) {
                        // A fresh set with no type and Include false; it is placed into Ibbe only
                        // after its first parameter has set IbbSetType.
                        currentIbbSet = new IbbSetParams();
                    }
                    else if( currentSection == MARKER_PCDE_TPM1 ) {
                        // The location markers update tpmLocIndex in addition to becoming the
                        // current section, so their parameter lines reach the right TpmLoc entry.
                        tpmLocIndex = 0;
                        continue;
                    }
                    else if( currentSection == MARKER_PCDE_TPM2 ) {
                        tpmLocIndex = 1;
                        continue;
                    }
                    else if( currentSection == MARKER_PCDE_PTT ) {
                        tpmLocIndex = 2;
                        continue;
                    }
                    continue;
                }
                else {
                    // Skipped lines belong to a newer minor-version block that this reader does
                    // not handle.
                    if( minorRev ) {
                        continue;
                    }
                    FileParam param = null;

                    // A line that fails to split, such as one without a colon where Substring
                    // throws, becomes a FileParseException carrying the line number.
                    try {
                        param = FileParam.Parse( line );
                    }
                    catch( Exception e ) {
                        throw new FileParseException( e.Message, lineNumber, e.InnerException );
                    }
                    // The first two header parameters are handled here, before the main dispatch,
                    // to enforce their order: FileID first, then FileVersion. Later header lines
                    // fall through to HandleFileHeaderParam.
                    if( currentSection == MARKER_FILEHEADER ) {
                        if( fileHeaderIsIdentified == false ) {
                            if( param.Name != P_LABEL_FILESIG ) {
                                throw new FileParseException( "Could not located FileID", lineNumber, null );
                            }
                            if( param.Value != BPDEF_FILE_SIGNATURE ) {
                                throw new FileParseException( "Incorrect FileID", lineNumber, null );
                            }
                            fileHeaderIsIdentified = true;
                            continue;
                        }
                        else if( fileHeaderIsVersioned == false ) {
                            Byte val = 0;

                            if( param.Name != P_LABEL_FILEVERSION ) {
                                throw new FileParseException( "Could not locate FileVersion", lineNumber, null );
                            }
                            // ValidateParam with minimum and maximum both equal to
                            // BPDEF_FILE_VERSION throws for any other value; the catch turns that,
                            // and any failure to parse the number, into 'Invalid FileVersion'.
                            try {
                                val = (Byte)Utilities.StringToNumber( param.Value );
                                bp.FileVersion = val;
                                ValidateParam( param.Name, lineNumber, val, BPDEF_FILE_VERSION, BPDEF_FILE_VERSION );
                            }
                            catch( Exception e ) {
                                throw new FileParseException( "Invalid FileVersion", lineNumber, e );
                            }
                            if( val != BPDEF_FILE_VERSION ) {
                                throw new FileParseException( "Incorrect FileVersion", lineNumber, null );
                            }
                            fileHeaderIsVersioned = true;
                            continue;
                        }
                    }
                    // Main dispatch by section; each handler throws on bad values, and the catch
                    // blocks below decide how the exception reaches the caller.
                    try {
                        if( currentSection == MARKER_FILEHEADER ) {
                            bp.HandleFileHeaderParam( param, lineNumber );
                        }
                        else if( currentSection == MARKER_BPM_DEF ) {
                            bp.HandleBpmDefParam( param, lineNumber );
                        }
                        else if( currentSection == MARKER_IBB_SET ) {
                            if( currentIbbSet == null ) {
                                throw new FileParseException( "Software Error: currentIbbSet is null!", lineNumber, null );
                            }
                            // The first parameter after '# IBB_SET' must be IbbSetType, and the
                            // set then overwrites Ibbe[TypeId]. Example: 'IbbSetType: 1:S3Resume'
                            // stores this set in Ibbe[1], replacing the default S3Resume slot; a
                            // second section with the same type replaces the first one.
                            if( currentIbbSet.IbbSetType == null ) {
                                currentIbbSet.HandleParam( param, lineNumber );
                                // Validate IbbSetType
                                if( currentIbbSet.IbbSetType == null ) {
                                    throw new FileParseException( "Expected IbbSetType to follow # IBB_SET!", lineNumber, null );
                                }
                                bp.Ibbe[currentIbbSet.IbbSetType.TypeId] = currentIbbSet;
                            }
                            else {
                                currentIbbSet.HandleParam( param, lineNumber );
                            }
                        }
                        else if( currentSection == MARKER_TXT_ELEMENT ) {
                            bp.Txte.HandleParam( param, lineNumber );
                        }
                        else if( currentSection == MARKER_PCD_ELEMENT ) {
                            bp.Pcde.HandleParam( param, lineNumber );
                        }
                        else if( currentSection == MARKER_PCDE_TPM1 ||
                            currentSection == MARKER_PCDE_TPM2 ||
                            currentSection == MARKER_PCDE_PTT ) {
                            // One Pcde object serves all three location sections; the tpmLocIndex
                            // set when the marker was read picks the TpmLoc entry that receives
                            // the value.
                            bp.Pcde.HandleParam( param, lineNumber, tpmLocIndex );
                        }
                        else if( currentSection == MARKER_PCDE_CNBS ) {
                            // CNBS lines go straight to the nested Cnbs object of the platform
                            // configuration element.
                            bp.Pcde.Cnbs.HandleParam( param, lineNumber );
                        }
                        else if( currentSection == MARKER_PM_ELEMENT ) {
                            bp.Pme.HandleParam( param, lineNumber );
                        }
                        else if( currentSection == MARKER_SIG ) {
                            bp.HandleBpmSignature( param, lineNumber );
                        }
                        else if( currentSection == MARKER_PFR_ELEMENT ) {
                            bp.Pfr.HandleParam( param, lineNumber );
                        }
                        else {
                            // Unknown section: the user is asked once per distinct marker. OK
                            // records the marker in IgnoreHeaders, so later lines under it and
                            // later repeats of it are skipped silently; Cancel aborts the whole
                            // read.
                            bool ignorable = false;
                            foreach (string ignore in IgnoreHeaders) {
                                if (currentSection.Equals(ignore))
                                {
                                    ignorable = true;
                                    break;
                                }
                            }
                            if( !ignorable )
                            { 
                                // The marker is shown with spaces and '#' trimmed from both ends.
                                DialogResult dr = MessageBox.Show( "Unexpected section header: \"" + currentSection.Trim( new char[]{' ', '#'} ) + "\" LINE# " + lineNumber.ToString() + "\nPress OK to ignore this section and continue. Press CANCEL to abort.", "Unexpected Section", MessageBoxButtons.OKCancel );
                                if( dr == DialogResult.Cancel ) { 
                                    throw new FileParseException( "Unexpected file header parameter: " + currentSection.Trim( new char[]{' ', '#'} ), lineNumber, null );
                                }
                                IgnoreHeaders.Add(currentSection);
                            }
                        }
                    }
                    catch( FileParseException ) {
                        throw;
                    }
                    catch( ParameterValidationException ) {
                        throw;
                    }
                    catch( Exception e ) {
                        throw new FileParseException( e.Message, lineNumber, e.InnerException );
                    }

                }
            }
            return bp;
        }
        /// <summary>
        /// Exact-match check used for key sizes. Example: 4096 is not in RANGE_KEY_SIZE_ALLOWED, so
        /// it throws ParameterValidationException naming the field.
        /// </summary>
        public static void ValidateParam( string name, int line, UInt64 value, UInt64[] allowedValues )
        {
            foreach( UInt64 allowed in allowedValues ) {
                if( value == allowed )
                    return;
            }
            throw new ParameterValidationException( string.Format( "The value of {0} is not an allowed value for this field", name ), line );
        }
        /// <summary>
        /// Inclusive range check used by the numeric fields. ToolVersion is the one exception:
        /// outside the range it only shows a warning on the active form and returns. Example: with
        /// tool version 7, a file with ToolVersion 6 shows the 'older version' warning and loading
        /// continues.
        /// </summary>
        public static void ValidateParam( string name, int line, UInt64 value, UInt64 min, UInt64 max )
        {
            if( value < min ) {
                if( name.Equals( P_LABEL_TOOLVERSION ) ) {
                    Utilities.DisplayWarningMessage( Form.ActiveForm, "BpDef was created with an older version of the tool. Default values will be used where applicable.");
                    return;
                }
                throw new ParameterValidationException( string.Format( "The value of {0} is less than the allowed minimum of {1}", name, min ), line );
            }
            if( value > max ) {
                if( name.Equals( P_LABEL_TOOLVERSION ) ) {
                    Utilities.DisplayWarningMessage( Form.ActiveForm, "BpDef was created with a newer version of the tool. Consider updating the tool.");
                    return;
                }
                throw new ParameterValidationException( string.Format( "The value of {0} is greater than the allowed maximum of {1}", name, max ), line );
            }
        }
        /// <summary>
        /// Checks the platform rules against the current definition
        /// </summary>
        /// <param name="rules"></param>
        /// <returns></returns>
        public string[] CheckRules( PlatformRules rules )
        {
            List<string> outstr = new List<string>( 10 );
            HashAlgorithm[] allowed = rules.Id == PlatformRules.RuleId.None ? RANGE_HASH_ALG_ALLOWED_NO_RULES
                : rules.Id == PlatformRules.RuleId.CnlClient ? RANGE_HASH_ALG_ALLOWED_CNL_CLIENT_RULES : RANGE_HASH_ALG_ALLOWED_OTHER_RULES;
            foreach( IbbSetParams ibbe in Ibbe ) {
                HashAlgorithm hash = HashAlgorithm.FromId( (TPM_ALG_ID)ibbe.IbbHashAlgID );
                // Excluded slots are converted but never reported.
                if( ibbe.Include && !allowed.Contains( hash ) ) {
                    // IbbSetType and rules are formatted through their ToString, so the message
                    // shows text such as '0:ColdBoot'.
                    outstr.Add( string.Format( "IBB Set {0}: the IBB hash algorithm {1} is not allowed by the {2} platform rules", ibbe.IbbSetType, hash, rules ) );
                }
            }
            return outstr.ToArray();
        }
        /// <summary>
        /// Handle "FILEHEADER" section
        /// </summary>
        /// <param name="param"></param>
        private void HandleFileHeaderParam( FileParam param, int lineNumber )
        {
            switch( param.Name ) {
                case P_LABEL_TOOLVERSION:
                    ToolVersion = (Byte) StringToNumber( param.Value );
                    ValidateParam( param.Name, lineNumber, ToolVersion, BPDEF_TOOL_VERSION, BPDEF_TOOL_VERSION );
                    if( ToolVersion != BPDEF_TOOL_VERSION ) {
                        ToolVersion = BPDEF_TOOL_VERSION;
                    }
                    break;
                case P_LABEL_TOOLDATE:
                    // ParseExact requires exactly the yyyyMMdd form; other text throws
                    // FormatException, which ReadFromStream wraps with the line number.
                    ToolDate = DateTime.ParseExact( param.Value, "yyyyMMdd", null );
                    break;
                case P_LABEL_FILEDATE:
                    FileDate = DateTime.ParseExact( param.Value, "yyyyMMdd", null );
                    break;
                default:
                    // An unknown header name is only prompted about; OK drops its value and
                    // continues.
                    DialogResult result = MessageBox.Show( "Unexpected file header parameter: \"" + param.Name + "\" LINE# " + lineNumber.ToString() + "\nPress OK to ignore this parameter and continue. Press CANCEL to abort.", "Unexpected Parameter", MessageBoxButtons.OKCancel );
                    if( result == DialogResult.Cancel ) {
                        throw new FileParseException( "Unexpected file header parameter: " + param.Name, lineNumber, null );
                    }
                    break;
            }
        }
        /// <summary>
        /// Handle "BPM_DEFINITION" section
        /// </summary>
        /// <param name="param"></param>
        private void HandleBpmDefParam( FileParam param, int lineNumber )
        {
            switch( param.Name ) {
                case P_LABEL_PLATFORM_RULES:
                    this.PlatformRules = PlatformRules.FromOutputString(param.Value);
                    // FromOutputString yields null for unrecognised text; OK substitutes None and
                    // Cancel aborts the read.
                    if(  this.PlatformRules == null ) {
                        DialogResult rulesResult = MessageBox.Show( "Unexpected Platform Rules: " + param.Value + ". Select CANCEL to return to Main Screen or OK to use the default Platform Rules of NONE", "Unexpected Platform Rules", MessageBoxButtons.OKCancel );
                        if( rulesResult == DialogResult.Cancel ) {
                            throw new FileParseException( "Unexpected Platform Rules: " + param.Value, lineNumber, null );
                        }
                        this.PlatformRules = PlatformRules.None;
                    }
                    break;
                case P_LABEL_BPMSTRUTVERSION:
                    // The value from the file is mapped to an index: 0x10 to 0, 0x21 to 1, 0x22 to
                    // 2, 0x23 to 3, 0x24 to 4, and anything else to 5. Example: 'BpmStrutVersion:
                    // 0x23' leaves BpmStructVersion at 3.
                    BpmStructVersion = (Byte) StringToNumber( param.Value );
                    switch( BpmStructVersion ) {
                        case 0x10:
                            BpmStructVersion = 0;
                            break;
                        case 0x21:
                            BpmStructVersion = 1;
                            break;
                        case 0x22:
                            BpmStructVersion = 2;
                            break;
                        case 0x23:
                            BpmStructVersion = 3;
                            break;
                        case 0x24:
                            BpmStructVersion = 4;
                            break;
                        default:
                            BpmStructVersion = 5;
                            break;
                    }
                    break;
                case P_LABEL_BPM_REVISION:
                    BpmRevision = (Byte) StringToNumber( param.Value );
                    ValidateParam( param.Name, lineNumber, BpmRevision, RANGE_MIN_BPM_REVISION, RANGE_MAX_BPM_REVISION );

                    break;
                case P_LABEL_BPM_REVOCATION:
                    BpmRevocation = (Byte) StringToNumber( param.Value );
                    ValidateParam( param.Name, lineNumber, BpmRevocation, RANGE_MIN_BPM_REVOCATION, RANGE_MAX_BPM_REVOCATION );
                    break;
                case P_LABEL_ACM_REVOCATION:
                    AcmRevocation = (Byte) StringToNumber( param.Value );
                    ValidateParam( param.Name, lineNumber, AcmRevocation, RANGE_MIN_ACM_REVOCATION, RANGE_MAX_ACM_REVOCATION );
                    
                    break;
                case P_LABEL_NEM_PAGES:
                    NEMPages = (UInt16)StringToNumber( param.Value );
                    ValidateParam( param.Name, lineNumber, NEMPages, RANGE_MIN_NEM_PAGES, RANGE_MAX_NEM_PAGES );
                    break;
                case P_LABEL_IBB_SETCOUNT:
                    // Read into a local only to be range-checked; the stored count is always
                    // recomputed from the IBB sets' Include flags.
                    Byte ibbSetCount = (Byte) StringToNumber( param.Value );
                    ValidateParam( param.Name, lineNumber, ibbSetCount, RANGE_MIN_IBB_SETCOUNT, RANGE_MAX_IBB_SETCOUNT );
                    break;
                case P_LABEL_CURRENT_IBB_SET:
                    CurrentIbbSet = (Byte) StringToNumber( param.Value );
                    ValidateParam( param.Name, lineNumber, CurrentIbbSet, RANGE_MIN_CURRENT_IBB_SET, RANGE_MAX_CURRENT_IBB_SET );
                    break;
                // Recognised so that it does not trigger the unknown-parameter prompt, but its
                // value is discarded.
                case P_LABEL_BPM_REV_AUTOINC:
                    break;
                default:
                    DialogResult result = MessageBox.Show( "Unexpected BPM Info parameter: \"" + param.Name + "\" LINE# " + lineNumber.ToString() + "\nPress OK to ignore this parameter and continue. Press CANCEL to abort.", "Unexpected Parameter", MessageBoxButtons.OKCancel );
                    if( result == DialogResult.Cancel ) {
                        throw new FileParseException( "Unexpected BPM Info parameter: " + param.Name, lineNumber, null );
                    }
                    break;
            }
        }
        /// <summary>
        /// Fills the Signature object field by field. Algorithm codes go through
        /// AlgTableEntry.GetAlgId, which may prompt and substitute the NULL entry for unknown
        /// codes.
        /// </summary>
        private void HandleBpmSignature( FileParam param, int lineNumber )
        {
            switch( param.Name ) {
                case P_LABEL_BPMSIG_SOURCE:
                    // Enum.Parse here is case-sensitive and throws on an unknown name;
                    // ReadFromStream wraps that with the line number.
                    Signature.Source = (KmSignatureSource) Enum.Parse( typeof( KmSignatureSource ), param.Value );
                    break;
                case P_LABEL_BPMSIG_HASHALG:
                    Signature.HashAlg = HashAlgorithm.FromId( AlgTableEntry.GetAlgId( param.Value, lineNumber ) );
                    break;
                case P_LABEL_BPMSIG_KEYTYPE:
                    Signature.KeyType = new KmSignatureKeyType( AlgTableEntry.GetAlgId( param.Value, lineNumber ) );
                    break;
                case P_LABEL_BPMSIG_SCHEME:
                    Signature.Scheme = new KmSignatureScheme( AlgTableEntry.GetAlgId( param.Value, lineNumber ) );
                    break;
                case P_LABEL_BPMKEY_SIZE:
                    // The key size is cast to UInt32 for the exact-match check against
                    // RANGE_KEY_SIZE_ALLOWED.
                    Signature.KeySize = (Int32) StringToNumber( param.Value );
                    ValidateParam( param.Name, lineNumber, (UInt32)Signature.KeySize, RANGE_KEY_SIZE_ALLOWED );
                    break;
                case P_LABEL_BPMSIG_PUBKEY:
                    Signature.PublicKeyFilename = param.Value;
                    break;
                case P_LABEL_BPMSIG_PRIVKEY:
                    Signature.PrivateKeyFilename = param.Value;
                    break;
                case P_LABEL_BPMSIG_BATCH:
                    Signature.BatchFilename = param.Value;
                    break;
                case P_LABEL_BPMSIG_DATA:
                    Signature.DataFilename = param.Value;
                    break;
                case P_LABEL_BPMSIG_DATA_TYPE:
                    Signature.SigDataType = param.Value;
                    break;
                case P_LABEL_BPMSIG_SIG:
                    Signature.SignatureFilename = param.Value;
                    break;
                default:
                    DialogResult result = MessageBox.Show( "Unexpected BPM Signature parameter: \"" + param.Name + "\" LINE# " + lineNumber.ToString() + "\nPress OK to ignore this parameter and continue. Press CANCEL to abort.", "Unexpected Parameter", MessageBoxButtons.OKCancel );
                    if( result == DialogResult.Cancel ) {
                        throw new FileParseException( "Unexpected BPM Signature parameter: " + param.Name, lineNumber, null );
                    }
                    break;
            }
        }
        /// <summary>
        /// Validate the fields of the loaded file and return a list of problems found.
        /// </summary>
        public string[] Validate()
        {
            List<string> outstr = new List<string>( 10 );
            if (!Ibbe[0].Include)
            {
                outstr.Add("IBBE[0] must be included");
            }
            // Guid.TryParse is used only as a format check; the parsed value is discarded.
            if (Ibbe[0].IbbSegSource == BPM_SEG_SOURCE__BIOS &&
                !Guid.TryParse(Ibbe[0].IbbGuid, out _))
            {
                outstr.Add("If IBB Segments Source == BIOS INFO, GUID must be a valid GUID");
            }
            if (Ibbe[0].PostIBBHashSource == BPM_HASH_SOURCE__FILE &&
                !File.Exists(Path.Combine(Global.ApplicationSettings.WorkingDirectory, Ibbe[0].PostIbbHashFile)))
            {
                outstr.Add("If Post IBB Hash Source == File, Filename must be a valid file");;
            }
            if (Txte.TxtInclude)
            {
                // Bit 31 of TxtFlags, which the written TXT comment lines describe as AUX reset
                // control.
                if ((Txte.TxtFlags & 0x80000000) == 0x80000000)
                {
                    outstr.Add("Delete AUX bit is set, this is not a normal setting");
                }
                if (Txte.TxtSegSource == BPM_SEG_SOURCE__BIOS &&
                    !Guid.TryParse(Txte.TxtSegGuid, out _))
                {
                    outstr.Add("If TXT Cold Boot Source == BIOS INFO, GUID must be a valid GUID");
                }
            }
            // The PM data file is checked only when the element is included.
            if (Pme.PmdeInclude &&
                !File.Exists(Path.Combine(Global.ApplicationSettings.WorkingDirectory, Pme.PmdeFile)))
            {
                outstr.Add("If PME Include == true, Filename must be a valid file");
            }
            // An empty public key name is accepted; a non-empty one must name an existing file.
            if ( !String.IsNullOrWhiteSpace(Signature.PublicKeyFilename) &&
                !File.Exists(Path.Combine(Global.ApplicationSettings.WorkingDirectory, Signature.PublicKeyFilename)))
            {
                outstr.Add("BPM Signature Public Key must be empty or a valid file");
            }
            // Internal signing needs only the private key file; any other source needs the batch,
            // data and signature files, each reported separately.
            if (Signature.Source == KmSignatureSource.Internal)
            {
                if (!File.Exists(Path.Combine(Global.ApplicationSettings.WorkingDirectory, Signature.PrivateKeyFilename)))
                {
                    outstr.Add("If BPM Signature Source == Internal, Private Key must be a valid file");
                }
            }
            else
            {
                if (!File.Exists(Path.Combine(Global.ApplicationSettings.WorkingDirectory, Signature.BatchFilename)))
                {
                    outstr.Add("If BPM Signature Source == External, Batch File must be a valid file");
                }
                if (!File.Exists(Path.Combine(Global.ApplicationSettings.WorkingDirectory, Signature.DataFilename)))
                {
                    outstr.Add("If BPM Signature Source == External, Data File must be a valid file");
                }
 
                if (!File.Exists(Path.Combine(Global.ApplicationSettings.WorkingDirectory, Signature.SignatureFilename)))
                {
                    outstr.Add("If BPM Signature Source == External, Signature File must be a valid file");
                }
            }

            return outstr.ToArray();
        }
        /// <summary>
        /// Raises BpmRevision by one only when BpmRevAutoInc was set during this session, since
        /// that flag is never read from a file.
        /// </summary>
        public void AutoIncrement()
        {
            // First of all, let's increase BPM revision number if requested.
            if( BpmRevAutoInc ) {
                BpmRevision++;
            }
        }
        // In the alg_table use the TPM_ALG_ID value for id
        private class AlgTableEntry
        {
            public TPM_ALG_ID AlgID;
            public String    AlgString;

            /// <summary>
            /// Compares case-insensitively and ignores anything after a colon, so '0x0b' and
            /// '0x0B:SHA256' both match the entry whose string is '0x0B'. On no match the user may
            /// accept the first table entry, the NULL algorithm, or cancel, which throws
            /// FileParseException with the line number.
            /// </summary>
            public static TPM_ALG_ID GetAlgId(String str, int lineNum) {
                foreach (AlgTableEntry ent in algTable)
                {
                    if (ent.AlgString.ToUpper() == str.ToUpper().Split(new char[] { ':' }).First() )
                    {
                        return ent.AlgID;
                    }
                }

                if (MessageBox.Show(Form.ActiveForm, "Unknown algorithm \"" + str + "\" LINE# " + lineNum.ToString() + "\nClick OK to substitute default value \"" + algTable.FirstOrDefault().AlgString + "\"",
                        "Unknown Algorithm", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                {
                    throw new FileParseException("Unknown Algorithm: " + str, lineNum, null);
                }
                return algTable.FirstOrDefault().AlgID;

            }
            /// <summary>
            /// Reverse lookup used by the writers with line number 0; an id outside the table
            /// prompts, and OK writes the NULL entry's code instead.
            /// </summary>
            public static String GetAlgString( TPM_ALG_ID id, int lineNum)
            {
                foreach (AlgTableEntry ent in algTable)
                {
                    if (ent.AlgID == id)
                    {
                        return ent.AlgString;
                    }
                }
                if (MessageBox.Show(Form.ActiveForm, "Unknown algorithm \"" + id.ToString() + "\" LINE# " + lineNum.ToString() 
                    + "\nClick OK to substitute " + algTable.FirstOrDefault().AlgString,"Unknown Algorithm", MessageBoxButtons.OKCancel ) == DialogResult.Cancel)
                {
                    throw new FileParseException("Unknown Algorithm: " + id.ToString(), lineNum, null);
                }
                return algTable.FirstOrDefault().AlgString;
            }

            /// <summary>
            /// Order matters: the first entry is the fallback for both lookups. Each code and each
            /// id appears once, so the first match is the only one.
            /// </summary>
            public static readonly AlgTableEntry[] algTable = {
                  new AlgTableEntry { AlgID = TPM_ALG_ID.TPM_ALG_NULL    , AlgString = HASH_ALG_TYPE__NULL   }
                , new AlgTableEntry { AlgID = TPM_ALG_ID.TPM_ALG_SHA1    , AlgString = HASH_ALG_TYPE__SHA1   }
                , new AlgTableEntry { AlgID = TPM_ALG_ID.TPM_ALG_SHA256  , AlgString = HASH_ALG_TYPE__SHA256 }
                , new AlgTableEntry { AlgID = TPM_ALG_ID.TPM_ALG_SHA384  , AlgString = HASH_ALG_TYPE__SHA384 }
                , new AlgTableEntry { AlgID = TPM_ALG_ID.TPM_ALG_SHA512  , AlgString = HASH_ALG_TYPE__SHA512 }
                , new AlgTableEntry { AlgID = TPM_ALG_ID.TPM_ALG_SM3_256 , AlgString = HASH_ALG_TYPE__SM3 }
                , new AlgTableEntry { AlgID = TPM_ALG_ID.TPM_ALG_RSA     , AlgString = KEY_ALG_TYPE__RSA }
                , new AlgTableEntry { AlgID = TPM_ALG_ID.TPM_ALG_ECC     , AlgString = KEY_ALG_TYPE__ECC }
                , new AlgTableEntry { AlgID = TPM_ALG_ID.TPM_ALG_RSASSA  , AlgString = SIGN_ALG_TYPE__RSASSA }
                , new AlgTableEntry { AlgID = TPM_ALG_ID.TPM_ALG_RSAPSS  , AlgString = SIGN_ALG_TYPE__RSAPSS }
                , new AlgTableEntry { AlgID = TPM_ALG_ID.TPM_ALG_ECDSA   , AlgString = SIGN_ALG_TYPE__ECDSA }
                , new AlgTableEntry { AlgID = TPM_ALG_ID.TPM_ALG_SM2     , AlgString = SIGN_ALG_TYPE__SM2 },
            };
        }

        /// <summary>
        /// One OBB GUID with a short description, written as a single 'guid:description' value.
        /// </summary>
        public class ObbGuidData
        {
            /// <summary>
            /// Ctor
            /// </summary>
            /// <param name="guid"></param>
            /// <param name="desc"></param>
            public ObbGuidData( String guid, String desc)
            {
                Guid g;
                if (!Guid.TryParse(guid, out g))
                {
                    Initialize();
                    return;
                }
                ObbGuid = g;
                Description = desc;
            }
            public ObbGuidData()
            {
                Initialize();
            }
            private void Initialize()
            {
                // new Guid() is the all-zero GUID, used as the empty value.
                ObbGuid = new Guid();
                Description = "";
            }
            public Guid             ObbGuid { get; set; }
            private String          _Description;
            public String           Description
            {
                get
                {
                    return _Description;
                }
                set
                {
                    // Descriptions longer than 24 characters keep only their first 24.
                    if (value.Length > 24)
                        _Description = value.Substring(0, 24);
                    else
                        _Description = value;
                }
            }
        }
        /// <summary>
        /// OBB hashing settings owned by each IBB set; defaults are the NULL hash algorithm, source
        /// File, an empty file name and no GUID entries.
        /// </summary>
        public class ObbGuidTable
        {
            /// <summary>
            /// Ctor
            /// </summary>
            public ObbGuidTable()
            {
                Initialize();
            }
            private void Initialize()
            {
                ObbHashAlg = HashAlgorithm.Null;
                ObbFullFvHash = false;
                ObbSource = BPM_HASH_SOURCE__FILE;
                ObbHashFilename = "";
                GuidCount = 0;
                GuidEntries = new List<BpmParams.ObbGuidData>();
            }
            public Boolean              ObbFullFvHash { get; set; }
            public HashAlgorithm        ObbHashAlg { get; set; }
            private String              _ObbSource;
            public String               ObbSource
            {
                get
                {
                    return _ObbSource;
                }
                set
                {
                    // Source text longer than 24 characters keeps only its first 24.
                    if (value.Length > 24)
                        _ObbSource = value.Substring(0, 24);
                    else
                        _ObbSource = value;
                }
            }
            private String              _ObbHashFilename;
            public String               ObbHashFilename
            {
                get
                {
                    return _ObbHashFilename;
                }
                set
                {
                    // File names longer than 255 characters keep only their first 255.
                    if (value.Length  > 255)
                        _ObbHashFilename = value.Substring(0, 255 );
                    else
                        _ObbHashFilename = value;
                }
            }
            /// <summary>
            /// Set only from an ObbGuidCount line; the writer emits one line per element of
            /// GuidEntries instead.
            /// </summary>
            public Byte                 GuidCount { get ; set; }
            public List<ObbGuidData>    GuidEntries { get; set; }

        }
        // Private classes used for parsing bpm input file
        public class FileParseException : Exception
        {
            public int Line { get; protected set; }
            public FileParseException( String msg, Exception ie = null ) : base( msg, ie )
            {
                this.Line = 0;
            }
            public FileParseException( String msg, int line, Exception ie = null ) : base( msg, ie )
            {
                this.Line = line;
            }
        }
        /// <summary>
        /// Thrown by ValidateParam; ReadFromStream lets it pass unchanged, so its line is the one
        /// given to ValidateParam.
        /// </summary>
        public class ParameterValidationException : Exception
        {
            public int Line { get; protected set; }
            public ParameterValidationException( String msg, int line  ) : base( msg )
            {
                this.Line = line;
            }
        }
        /// <summary>
        /// Immutable name and value pair for one parameter line.
        /// </summary>
        public class FileParam
        {
            private KeyValuePair<String, String> kvp;
            private FileParam( String name, String value )
            {
                kvp = new KeyValuePair<string, string>( name, value );
            }
            public String Name { get { return kvp.Key; } }
            public String Value { get { return kvp.Value; } }
            /// <summary>
            /// Splits at the first colon only: 'ObbGuid:&lt;tab&gt;&lt;guid&gt;:Main' yields name
            /// 'ObbGuid' and value '&lt;guid&gt;:Main'. Both parts are trimmed, which removes the
            /// tab the writer inserts. A line with no colon makes IndexOf return -1 and Substring
            /// throw ArgumentOutOfRangeException.
            /// </summary>
            public static FileParam Parse( String line )
            {
                String name = line.Substring( 0, line.IndexOf( ":" ) ).TrimEnd(new char[]{':'}).Trim();
                String value = line.Substring( line.IndexOf( ":" )+1).Trim();
                return new FileParam( name, value );
            }
        }
        /// <summary>
        /// One IBB set. Besides plain fields it keeps a small state machine, currentState plus the
        /// manual fields, that builds ManualIbb segments from four consecutive parameter lines.
        /// </summary>
        public class IbbSetParams
        {
            /// <summary>
            /// Starts Invalid, so segment lines are rejected until IbbSegSource MANUAL has been
            /// read.
            /// </summary>
            private State currentState;
            /// <summary>
            /// Ctor
            /// </summary>
            public IbbSetParams()
            {
                Initialize();
            }
            /// <summary>
            /// Ctor
            /// </summary>
            /// <param name="index"></param>
            public IbbSetParams( int index ) {
                if( index >= BpmParams.IBB_MAX_SETS ) {
                    throw new BpmGen2Exception( "Software Error: index >= IBB_MAX_SETS!", null );
                }
                Initialize();
                IbbSetType = IbbSetTypeEntry.All[index];
                Include = ( IbbSetType.TypeId == 0 ) ? true : false;
            }

            private void Initialize()
            {
                currentState = State.Invalid;
                IbbSetType = null;
                Include = false;
                PBETValue = 15;
                IBB_MCHBAR = 0xFED10000;
                IbbFlags = 0x0;
                VTD_BAR = 0xFED90000;
                DmaProtAutoCalc = false;
                DmaProtBase0 = 0x0;
                DmaProtLimit0 = 0x0;
                DmaProtBase1 = 0x0;
                DmaProtLimit1 = 0x0;
                // unchecked((uint)-16) is 0xFFFFFFF0, 4294967280, which the writer prints as
                // '0xFFFFFFF0'.
                IbbEntry = unchecked( (uint) -16 );
                IbbSegSource = BPM_SEG_SOURCE__FIT;
                IbbGuid = BPDEF_DEFAULT_GUID;
                IbbHashAlgID = (UInt16)TPM_ALG_ID.TPM_ALG_SHA256;
                PostIbbHashAlgID = (UInt16)TPM_ALG_ID.TPM_ALG_NULL;
                PostIBBHashSource = BPM_HASH_SOURCE__CALC;
                PostIbbHashFile = string.Empty;
                // Each set gets its own OBB table and segment list; nothing is shared between
                // sets.
                obbGuidTable = new ObbGuidTable();
                ManualIbbElements = new List<ManualIbb>();
            }
            // public data members
            public IbbSetTypeEntry          IbbSetType;
            public Boolean                  Include;
            public Byte                     PBETValue;
            public UInt32                   IbbFlags;
            public UInt64                   IBB_MCHBAR;
            public UInt64                   VTD_BAR;
            public Boolean                  DmaProtAutoCalc;
            public UInt32                   DmaProtBase0;
            public UInt32                   DmaProtLimit0;
            public UInt64                   DmaProtBase1;
            public UInt64                   DmaProtLimit1;
            public UInt16                   PostIbbHashAlgID;
            public String                   PostIBBHashSource;
            public String                   PostIbbHashFile;
            public UInt32                   IbbEntry;
            public UInt16                   IbbHashAlgID;
            public String                   IbbSegSource;
            public List<ManualIbb>          ManualIbbElements;
            public String                   IbbSegFile;
            public String                   IbbGuid;
            public ObbGuidTable             obbGuidTable;
            /// <summary>
            /// Hold the parts of the segment being read between HandleParam calls until its cache
            /// type line completes it.
            /// </summary>
            private UInt32                  manualAddr;
            private UInt32                  manualSize;
            private Boolean                 manualHashed;
            private CacheType               manualCache;

            /// <summary>
            /// Writes IbbSetType directly after the marker, because ReadFromStream requires it as
            /// the first parameter to place the set in its slot. Booleans are uppercased, for
            /// example 'TRUE'.
            /// </summary>
            public void WriteToStream( TextWriter sw )
            {
                sw.Write( FORMAT_MARKER, MARKER_IBB_SET );
                sw.Write( FORMAT_LABEL_SIMPLE, P_LABEL_IBB_SET_TYPE, IbbSetType.TypeString );
                sw.Write( FORMAT_LABEL_SIMPLE, P_LABEL_IBB_SET_INCLUDE, Include.ToString().ToUpper() );
                sw.Write( FORMAT_LABEL_HEX, P_LABEL_PBET_VALUE, PBETValue );
                sw.Write( FORMAT_LABEL_HEX16, P_LABEL_MCHBAR, IBB_MCHBAR );
                sw.Write( FORMAT_LABEL_HEX16, P_LABEL_VTD_BAR, VTD_BAR );
                sw.Write( FORMAT_LABEL_HEX, P_LABEL_DMAPROT_BASE0, DmaProtBase0 );
                sw.Write( FORMAT_LABEL_HEX, P_LABEL_DMAPROT_LIMIT0, DmaProtLimit0 );
                sw.Write( FORMAT_LABEL_HEX, P_LABEL_DMAPROT_BASE1, DmaProtBase1 );
                sw.Write( FORMAT_LABEL_HEX, P_LABEL_DMAPROT_LIMIT1, DmaProtLimit1 );
                sw.Write( FORMAT_LABEL_HEX, P_LABEL_IBB_FLAGS, IbbFlags );
                sw.Write( FORMAT_MARKER_NO_COMMENT, COMMENT_IBB_FLAGS1 );
                sw.Write( FORMAT_MARKER_NO_COMMENT, COMMENT_IBB_FLAGS2 );
                sw.Write( FORMAT_MARKER_NO_COMMENT, COMMENT_IBB_FLAGS3 );
                sw.Write( FORMAT_MARKER_NO_COMMENT, COMMENT_IBB_FLAGS4 );
                sw.Write( FORMAT_MARKER_NO_COMMENT, COMMENT_IBB_FLAGS5 );
                sw.Write( FORMAT_MARKER_NO_COMMENT, COMMENT_IBB_FLAGS6 );
                sw.Write( FORMAT_MARKER_NO_COMMENT, COMMENT_IBB_FLAGS7 );
                sw.Write( FORMAT_MARKER_NO_COMMENT, COMMENT_IBB_FLAGS8 );
                sw.Write( FORMAT_MARKER_NO_COMMENT, COMMENT_IBB_FLAGS9 );
                sw.Write( FORMAT_LABEL_SIMPLE, P_LABEL_DMAPROT_CALC, DmaProtAutoCalc.ToString().ToUpper() );
                // The stored UInt16 id is cast back to TPM_ALG_ID so GetAlgString can find its
                // code.
                sw.Write( FORMAT_LABEL_SIMPLE, P_LABEL_IBB_HASH_ALG, AlgTableEntry.GetAlgString( (TPM_ALG_ID)IbbHashAlgID, 0) );
                sw.Write( FORMAT_LABEL_HEX, P_LABEL_IBB_ENTRY, IbbEntry );
                sw.Write( FORMAT_LABEL_SIMPLE, P_LABEL_POSTIBB_HASHALG, AlgTableEntry.GetAlgString( (TPM_ALG_ID)PostIbbHashAlgID, 0 ) );
                sw.Write( FORMAT_LABEL_SIMPLE, P_LABEL_POSTIBB_HASHSOURCE, PostIBBHashSource );
                sw.Write( FORMAT_LABEL_SIMPLE, P_LABEL_POSTIBB_HASHFILE, PostIbbHashFile );

                sw.Write( FORMAT_LABEL_SIMPLE, P_LABEL_IBBSEG_SOURCE, IbbSegSource );
                // Segment lines are emitted only for MANUAL sources, each as a full base, size,
                // hashed and cache group matching the reader's state machine. NonHashed is
                // inverted, so a hashed segment is written as 'IbbSegHashed: TRUE'.
                if( IbbSegSource == BPM_SEG_SOURCE__MANUAL ) {
                    foreach( ManualIbb ele in ManualIbbElements ) {
                        sw.Write( FORMAT_LABEL_HEX, P_LABEL_IBB_SEG_BASE, ele.Addr );
                        sw.Write( FORMAT_LABEL_HEX, P_LABEL_IBB_SEG_SIZE, ele.Size );
                        sw.Write( FORMAT_LABEL_SIMPLE, P_LABEL_IBB_SEG_HASHED, (!ele.NonHashed).ToString().ToUpper() );
                        if( ele.Cache == CacheType.WP ) {
                            sw.Write( FORMAT_LABEL_SIMPLE, P_LABEL_IBB_SEG_CACHETYPE, IBB_CACHE_TYPE_WP );
                        }
                        else {
                            sw.Write( FORMAT_LABEL_SIMPLE, P_LABEL_IBB_SEG_CACHETYPE, IBB_CACHE_TYPE_WB );
                        }
                    }
                }
                // A null IbbSegFile is formatted as an empty value.
                sw.Write( FORMAT_LABEL_SIMPLE, P_LABEL_IBBSEG_FILE, IbbSegFile );

                sw.Write( FORMAT_LABEL_SIMPLE, P_LABEL_IBB_GUID, IbbGuid );

                sw.Write( FORMAT_LABEL_SIMPLE, P_LABEL_OBB_HASH_ALG, AlgTableEntry.GetAlgString( obbGuidTable.ObbHashAlg.Id, 0 ) );
                sw.Write( FORMAT_LABEL_SIMPLE, P_LABEL_OBB_FULL_FV_HASH, obbGuidTable.ObbFullFvHash.ToString().ToUpper() );
                sw.Write( FORMAT_LABEL_SIMPLE, P_LABEL_OBB_HASH_SOURCE, obbGuidTable.ObbSource);
                sw.Write( FORMAT_LABEL_SIMPLE, P_LABEL_OBB_HASH_FILE, obbGuidTable.ObbHashFilename );
                // Each GUID entry gets its own ObbGuid line; the reader keeps at most
                // OBB_MAX_GUIDS of them.
                foreach( ObbGuidData guidEntry in obbGuidTable.GuidEntries ) {
                    sw.Write( FORMAT_LABEL_SIMPLE, P_LABEL_OBB_GUID, guidEntry.ObbGuid.ToString() + ":" + guidEntry.Description );
                }
            }
            /// <summary>
            /// Parses one line of an IBB set. Most fields are independent, but segment lines must
            /// arrive as IbbSegSource: MANUAL followed by repeating groups of base, size, hashed
            /// flag and cache type.
            /// </summary>
            public void HandleParam( FileParam param, int lineNumber )
            {
                switch( param.Name ) {
                    case P_LABEL_IBB_SET_TYPE:
                        // FromString needs the full type string, such as '2:MemScrub', and throws
                        // for anything else.
                        IbbSetType = IbbSetTypeEntry.FromString( param.Value );
                        // Keeps the later Ibbe[TypeId] assignment in ReadFromStream inside the
                        // array.
                        if( IbbSetType.TypeId >= BpmParams.IBB_MAX_SETS ) {
                            throw new FileParseException( "Illegal/unsupported IBB Set: " + IbbSetType.TypeId.ToString( "D" ), lineNumber, null );
                        }
                        break;
                    case P_LABEL_IBB_SET_INCLUDE:
                        // Convert.ToBoolean accepts 'TRUE' or 'true' in any case and throws
                        // FormatException on other text such as '1'.
                        Include = Convert.ToBoolean( param.Value );
                        break;
                    case P_LABEL_DMAPROT_CALC:
                        DmaProtAutoCalc = Convert.ToBoolean( param.Value );
                        break;
                    case P_LABEL_PBET_VALUE:
                        PBETValue = (Byte) StringToNumber( param.Value );
                        ValidateParam( param.Name, lineNumber, PBETValue, RANGE_MIN_PBET_VALUE, RANGE_MAX_PBET_VALUE );
                        break;
                    case P_LABEL_MCHBAR:
                        IBB_MCHBAR = StringToNumber( param.Value );
                        ValidateParam( param.Name, lineNumber, IBB_MCHBAR, RANGE_MIN_MCHBAR, RANGE_MAX_MCHBAR );
                        break;
                    case P_LABEL_VTD_BAR:
                        VTD_BAR = StringToNumber( param.Value );
                        ValidateParam( param.Name, lineNumber, VTD_BAR, RANGE_MIN_VTD_BAR, RANGE_MAX_VTD_BAR );
                        break;
                    case P_LABEL_DMAPROT_BASE0:
                        DmaProtBase0 = (UInt32) StringToNumber( param.Value );
                        ValidateParam( param.Name, lineNumber, DmaProtBase0, RANGE_MIN_DMAPROT_BASE0, RANGE_MAX_DMAPROT_BASE0 );
                        break;
                    case P_LABEL_DMAPROT_LIMIT0:
                        DmaProtLimit0 = (UInt32) StringToNumber( param.Value );
                        ValidateParam( param.Name, lineNumber, DmaProtLimit0, RANGE_MIN_DMAPROT_LIMIT0, RANGE_MAX_DMAPROT_LIMIT0 );
                        break;
                    case P_LABEL_DMAPROT_BASE1:
                        DmaProtBase1 = (UInt32) StringToNumber( param.Value );
                        ValidateParam( param.Name, lineNumber, DmaProtBase1, RANGE_MIN_DMAPROT_BASE1, RANGE_MAX_DMAPROT_BASE1 );
                        break;
                    case P_LABEL_DMAPROT_LIMIT1:
                        DmaProtLimit1 = (UInt32) StringToNumber( param.Value );
                        ValidateParam( param.Name, lineNumber, DmaProtLimit1, RANGE_MIN_DMAPROT_LIMIT1, RANGE_MAX_DMAPROT_LIMIT1 );
                        break;
                    case P_LABEL_IBB_FLAGS:
                        IbbFlags = (UInt32) StringToNumber( param.Value );
                        ValidateParam( param.Name, lineNumber, IbbFlags, RANGE_MIN_IBB_FLAGS, RANGE_MAX_IBB_FLAGS );
                        break;
                    case P_LABEL_IBB_HASH_ALG:
                        // The algorithm id is kept as a raw UInt16 and cast back to TPM_ALG_ID
                        // when written.
                        IbbHashAlgID = (UInt16)AlgTableEntry.GetAlgId(param.Value, lineNumber);
                        break;
                    case P_LABEL_IBB_ENTRY:
                        IbbEntry = (UInt32) StringToNumber( param.Value );
                        ValidateParam( param.Name, lineNumber, IbbEntry, RANGE_MIN_IBB_ENTRY, RANGE_MAX_IBB_ENTRY );
                        break;
                    case P_LABEL_POSTIBB_HASHALG:
                        PostIbbHashAlgID = (UInt16)AlgTableEntry.GetAlgId( param.Value, lineNumber );
                        break;
                    case P_LABEL_POSTIBB_HASHSOURCE:
                        PostIBBHashSource = param.Value;
                        break;
                    case P_LABEL_POSTIBB_HASHFILE:
                        PostIbbHashFile = param.Value;
                        break;
                    case P_LABEL_IBBSEG_SOURCE:
                        IbbSegSource = param.Value;
                        // Only MANUAL arms the segment state machine; other sources leave the
                        // state as it was.
                        if( IbbSegSource == BpmParams.BPM_SEG_SOURCE__MANUAL )
                            currentState = State.Addr;
                        break;
                    case P_LABEL_IBB_SEG_BASE:
                        {
                            if( currentState != State.Addr ) {
                                throw new BpmParams.FileParseException( "IbbSegBase was not expected at this time.", null );
                            }
                            // The first two characters are skipped, where the writer puts '0x',
                            // and the rest is parsed as hex. Example: '0xFFF00000' gives
                            // 4293918720, while '12' leaves an empty string that fails to parse
                            // and throws.
                            if( param.Value.Length < 2 ||
                                !uint.TryParse( param.Value.Substring( 2 ),
                                                System.Globalization.NumberStyles.HexNumber,
                                                new CultureInfo( "en-US" ),
                                                out manualAddr
                                ) ) {
                                throw new BpmParams.FileParseException( "IbbSegBase is not properly formatted.", null );
                            }
                            // The next accepted segment line is the size.
                            currentState = State.Size;
                        }
                        break;
                    case P_LABEL_IBB_SEG_SIZE:
                        {
                            if( currentState != State.Size ) {
                                throw new BpmParams.FileParseException( "IbbSegSize was not expected at this time.", null );
                            }
                            if( param.Value.Length < 2 ||
                                !uint.TryParse( param.Value.Substring( 2 ),
                                                System.Globalization.NumberStyles.HexNumber,
                                                new CultureInfo( "en-US" ),
                                                out manualSize ) ) {
                                throw new BpmParams.FileParseException( "IbbSegSize is not properly formatted.", null );
                            }
                            currentState = State.Hashed;
                        }
                        break;
                    case P_LABEL_IBB_SEG_HASHED:
                        {
                            if( currentState != State.Hashed ) {
                                throw new BpmParams.FileParseException( "IbbSegHashed was not expected at this time.", null );
                            }
                            // bool.TryParse ignores case, so the writer's 'TRUE' and 'FALSE' both
                            // parse.
                            if( !bool.TryParse( param.Value, out manualHashed ) ) {
                                throw new BpmParams.FileParseException( "IbbSegHashed is not properly formatted.", null );
                            }
                            currentState = State.Cache;
                        }
                        break;
                    case P_LABEL_IBB_SEG_CACHETYPE:
                        {
                            if( currentState != State.Cache ) {
                                throw new BpmParams.FileParseException( "IbbSegCacheType was not expected at this time.", null );
                            }
                            // Only the exact uppercase words WP and WB are accepted.
                            switch( param.Value ) {
                                case BpmParams.IBB_CACHE_TYPE_WP:
                                    manualCache = CacheType.WP;
                                    break;
                                case BpmParams.IBB_CACHE_TYPE_WB:
                                    manualCache = CacheType.WB;
                                    break;
                                default:
                                    throw new BpmParams.FileParseException( "IbbSegBase is not properly formatted.", null );
                            }
                            // The segment is stored with NonHashed = !manualHashed, and the state
                            // returns to Addr so that another segment may follow.
                            ManualIbbElements.Add( new ManualIbb( manualAddr, manualSize, !manualHashed, manualCache ) );
                            currentState = State.Addr;
                        }
                        break;
                    case P_LABEL_IBBSEG_FILE:
                        IbbSegFile = param.Value;
                        break;
                    case P_LABEL_IBB_GUID:
                        IbbGuid = param.Value;
                        break;
                    case P_LABEL_OBB_HASH_ALG:
                        obbGuidTable.ObbHashAlg = HashAlgorithm.FromId( AlgTableEntry.GetAlgId( param.Value, lineNumber ) );
                        break;
                    case P_LABEL_OBB_FULL_FV_HASH:
                        obbGuidTable.ObbFullFvHash = Convert.ToBoolean( param.Value );
                        break;
                    case P_LABEL_OBB_HASH_FILE:
                        obbGuidTable.ObbHashFilename = param.Value;
                        break;
                    case P_LABEL_OBB_HASH_SOURCE:
                        obbGuidTable.ObbSource = param.Value;
                        break;
                    case P_LABEL_OBB_GUID_COUNT:
                        // Convert.ToByte(string) parses decimal text only.
                        obbGuidTable.GuidCount = Convert.ToByte( param.Value );
                        break;
                    case P_LABEL_OBB_GUID:
                        // Entries beyond OBB_MAX_GUIDS are dropped. The value is split on ':' and
                        // parts 0 and 1 become GUID and description, so a description containing
                        // ':' keeps only the text before it, and a value with no ':' throws
                        // IndexOutOfRangeException.
                        if( obbGuidTable.GuidEntries.Count < OBB_MAX_GUIDS ) {
                            obbGuidTable.GuidEntries.Add( new ObbGuidData( param.Value.Split( new char[] { ':' } )[0], param.Value.Split( new char[] { ':' } )[1] ) );
                        }
                        break;
                    default:
                        DialogResult result = MessageBox.Show( "Unexpected IBB Set parameter: \"" + param.Name + "\" LINE# " + lineNumber.ToString() + "\nPress OK to ignore this parameter and continue. Press CANCEL to abort.", "Unexpected Parameter", MessageBoxButtons.OKCancel );
                        if( result == DialogResult.Cancel ) {
                            throw new FileParseException( "Unexpected IBB Set parameter: " + param.Name, lineNumber, null );
                        }
                        break;
                }
            }
            /// <summary>
            /// Returns the type string, such as '0:ColdBoot'; CheckRules formats sets this way in
            /// its messages.
            /// </summary>
            public override string ToString()
            {
                return IbbSetType.ToString();
            }
            /// <summary>
            /// Fixed set of four shared instances; an IBB set and its Ibbe slot are linked through
            /// TypeId.
            /// </summary>
            public class IbbSetTypeEntry
            {
                public Byte     TypeId;
                public String   TypeString;

                public static IbbSetTypeEntry Type0ColdBoot { get { return type0; } }
                public static IbbSetTypeEntry Type1S3Resume { get { return type1; } }
                public static IbbSetTypeEntry Type2MemScrub { get { return type2; } }
                public static IbbSetTypeEntry Type3Unknown { get { return type3; } }
                
                // private static data members
                private static IbbSetTypeEntry type0    = new IbbSetTypeEntry { TypeId = 0, TypeString = BPM_SET_TYPE__COLDBOOT };
                private static IbbSetTypeEntry type1    = new IbbSetTypeEntry { TypeId = 1, TypeString = BPM_SET_TYPE__S3RESUME };
                private static IbbSetTypeEntry type2    = new IbbSetTypeEntry { TypeId = 2, TypeString = BPM_SET_TYPE__MEM_SCRUB };
                private static IbbSetTypeEntry type3    = new IbbSetTypeEntry { TypeId = 3, TypeString = BPM_SET_TYPE__UNKNOWN };
                // In the All array, the size must be the max value of VTlib_IbbSetType+1
                public static readonly IbbSetTypeEntry[] All = { Type0ColdBoot, Type1S3Resume, Type2MemScrub, Type3Unknown };
                

                public static IbbSetTypeEntry FromString( String str ) {
                    foreach( IbbSetTypeEntry e in All ) {
                        if( e.TypeString == str ) {
                            return e; 
                        }
                    }
                    throw new FileParseException( "Unknown Algorithm: " + str, null );
                }
                public override string ToString() {
                    return TypeString;
                }
            }
        }
        /// <summary>
        /// TXT element settings, written as one section and parsed line by line by HandleParam.
        /// </summary>
        public class TxteSetParams
        {
            public Boolean                          TxtInclude;
            public Byte                             MinSvn;
            public UInt32                           TxtFlags;
            public Byte                             TxtStrideSize;
            public UInt16                           AcpiBaseOffset;
            public UInt32                           PwrmBaseOffset;
            public Boolean                          UsePdDefault;
            public Byte                             PdMinutes;
            public UInt16                           PdSeconds;
            public Byte                             PttCmosOffset0;
            public Byte                             PttCmosOffset1;
            public String                           TxtSegSource;
            public String                           TxtSegGuid;
            public UInt16                           TxtSegHashAlgID;

            public TxteSetParams()
            {
                TxtInclude = false;
                MinSvn = 0x0;
                TxtFlags = 0x0;
                TxtStrideSize = 0x0;
                AcpiBaseOffset = 0x0400;
                PwrmBaseOffset = 0xFE000000;
                UsePdDefault = true;
                PdMinutes = 0x05;
                PdSeconds = 0x0000;
                PttCmosOffset0 = 0x7E;
                PttCmosOffset1 = 0x7F;
                TxtSegSource = BpmParams.BPM_SEG_SOURCE__IBB;
                TxtSegHashAlgID = (UInt16)TPM_ALG_ID.TPM_ALG_NULL;
                TxtSegGuid = BpmParams.BPDEF_DEFAULT_GUID;
            }
            /// <summary>
            /// Booleans are uppercased and most numbers go out in hex; PdMinutes and PdSeconds go
            /// out in decimal.
            /// </summary>
            public void WriteToStream( TextWriter sw ) {
                sw.Write( FORMAT_MARKER, MARKER_TXT_ELEMENT );
                sw.Write( FORMAT_LABEL_SIMPLE, P_LABEL_TXT_INCLUDE, TxtInclude.ToString().ToUpper() );
                sw.Write( FORMAT_LABEL_HEX, P_LABEL_TXT_MIN_SVN, MinSvn );
                sw.Write( FORMAT_LABEL_HEX, P_LABEL_TXT_FLAGS, TxtFlags );
                sw.Write( FORMAT_MARKER_NO_COMMENT, COMMENT_TXT_FLAGS1 );
                sw.Write( FORMAT_MARKER_NO_COMMENT, COMMENT_TXT_FLAGS2 );
                sw.Write( FORMAT_MARKER_NO_COMMENT, COMMENT_TXT_FLAGS3 );
                sw.Write( FORMAT_MARKER_NO_COMMENT, COMMENT_TXT_FLAGS4 );
                sw.Write( FORMAT_MARKER_NO_COMMENT, COMMENT_TXT_FLAGS5 );
                sw.Write( FORMAT_MARKER_NO_COMMENT, COMMENT_TXT_FLAGS6 );
                sw.Write( FORMAT_MARKER_NO_COMMENT, COMMENT_TXT_FLAGS7 );
                sw.Write( FORMAT_MARKER_NO_COMMENT, COMMENT_TXT_FLAGS8 );
                sw.Write( FORMAT_MARKER_NO_COMMENT, COMMENT_TXT_FLAGS9 );
                sw.Write( FORMAT_MARKER_NO_COMMENT, COMMENT_TXT_FLAGS10 );
                sw.Write( FORMAT_MARKER_NO_COMMENT, COMMENT_TXT_FLAGS11 );
                sw.Write( FORMAT_MARKER_NO_COMMENT, COMMENT_TXT_FLAGS12 );
                sw.Write( FORMAT_MARKER_NO_COMMENT, COMMENT_TXT_FLAGS15 );
                sw.Write( FORMAT_MARKER_NO_COMMENT, COMMENT_TXT_FLAGS13 );
                sw.Write( FORMAT_MARKER_NO_COMMENT, COMMENT_TXT_FLAGS14 );
                sw.Write( FORMAT_LABEL_HEX, P_LABEL_TXT_STRIDE_SIZE, TxtStrideSize );
                sw.Write( FORMAT_LABEL_HEX, P_LABEL_ACPI_BASE, AcpiBaseOffset );
                sw.Write( FORMAT_LABEL_HEX, P_LABEL_PWRM_BASE, PwrmBaseOffset );
                sw.Write( FORMAT_LABEL_SIMPLE, P_LABEL_PD_USE_DEFAULT, UsePdDefault.ToString().ToUpper() );
                sw.Write( FORMAT_LABEL_SIMPLE, P_LABEL_PD_MINUTES, PdMinutes );
                sw.Write( FORMAT_LABEL_SIMPLE, P_LABEL_PD_SECONDS, PdSeconds );
                sw.Write( FORMAT_LABEL_HEX, P_LABEL_PTT_CMOSOFFSET0, PttCmosOffset0 );
                sw.Write( FORMAT_LABEL_HEX, P_LABEL_PTT_CMOSOFFSET1, PttCmosOffset1 );
                sw.Write( FORMAT_MARKER_NO_COMMENT, COMMENT_TXTE_SEGMENTS );
                sw.Write( FORMAT_LABEL_SIMPLE, P_LABEL_TXTSEG_SOURCE, TxtSegSource );
                sw.Write( FORMAT_LABEL_SIMPLE, P_LABEL_TXTSEG_GUID, TxtSegGuid );
                sw.Write( FORMAT_LABEL_SIMPLE, P_LABEL_TXTSEG_HASHALG, BpmParams.AlgTableEntry.GetAlgString( (TPM_ALG_ID)TxtSegHashAlgID, 0 ) );
            }
            public void HandleParam( FileParam param, int lineNumber )
            {
                switch( param.Name ) {
                    case P_LABEL_TXT_INCLUDE:
                        TxtInclude = Convert.ToBoolean( param.Value );
                        break;
                    case P_LABEL_TXT_MIN_SVN:
                        // MinSvn is stored without a range check.
                        MinSvn = (Byte) StringToNumber( param.Value );
                        break;
                    case P_LABEL_TXT_FLAGS:
                        TxtFlags = (UInt32) StringToNumber( param.Value );
                        ValidateParam( param.Name, lineNumber, TxtFlags, RANGE_MIN_TXT_FLAGS, RANGE_MAX_TXT_FLAGS );
                        break;
                    case P_LABEL_TXT_STRIDE_SIZE:
                        TxtStrideSize = (Byte) StringToNumber( param.Value );
                        ValidateParam( param.Name, lineNumber, TxtStrideSize, RANGE_MIN_TXT_STRIDE_SIZE, RANGE_MAX_TXT_STRIDE_SIZE );
                        break;
                    case P_LABEL_ACPI_BASE:
                        AcpiBaseOffset = (UInt16) StringToNumber( param.Value );
                        ValidateParam( param.Name, lineNumber, AcpiBaseOffset, RANGE_MIN_ACPI_BASE, RANGE_MAX_ACPI_BASE );
                        break;
                    case P_LABEL_PWRM_BASE:
                        PwrmBaseOffset = (UInt32) StringToNumber( param.Value );
                        ValidateParam( param.Name, lineNumber, PwrmBaseOffset, RANGE_MIN_PWRM_BASE, RANGE_MAX_PWRM_BASE );
                        break;
                    case P_LABEL_PD_USE_DEFAULT:
                        UsePdDefault = Convert.ToBoolean( param.Value );
                        break;
                    case P_LABEL_PD_MINUTES:
                        PdMinutes = (Byte) StringToNumber( param.Value );
                        // PdMinutes is limited to 0 through 10 and PdSeconds to 0 through 600,
                        // checked independently.
                        ValidateParam( param.Name, lineNumber, PdMinutes, RANGE_MIN_PD_MINUTES, RANGE_MAX_PD_MINUTES );
                        break;
                    case P_LABEL_PD_SECONDS:
                        PdSeconds = (UInt16) StringToNumber( param.Value );
                        ValidateParam( param.Name, lineNumber, PdSeconds, RANGE_MIN_PD_SECONDS, RANGE_MAX_PD_SECONDS);
                        break;
                    case P_LABEL_PTT_CMOSOFFSET0:
                        PttCmosOffset0 = (Byte) StringToNumber( param.Value );
                        ValidateParam( param.Name, lineNumber, PttCmosOffset0, RANGE_MIN_PTT_CMOSOFFSET0, RANGE_MAX_PTT_CMOSOFFSET0 );
                        break;
                    case P_LABEL_PTT_CMOSOFFSET1:
                        PttCmosOffset1 = (Byte) StringToNumber( param.Value );
                        ValidateParam( param.Name, lineNumber, PttCmosOffset1, RANGE_MIN_PTT_CMOSOFFSET1, RANGE_MAX_PTT_CMOSOFFSET1 );
                        break;
                    case P_LABEL_TXTSEG_SOURCE:
                        TxtSegSource = param.Value;
                        break;
                    case P_LABEL_TXTSEG_GUID:
                        TxtSegGuid = param.Value;
                        break;
                    case P_LABEL_TXTSEG_HASHALG:
                        // An unknown code prompts through GetAlgId and may be replaced by the NULL
                        // algorithm.
                        TxtSegHashAlgID = (UInt16)BpmParams.AlgTableEntry.GetAlgId( param.Value, lineNumber );
                        break;
                    default:
                        DialogResult result = MessageBox.Show( "Unexpected TXT Set parameter: \"" + param.Name + "\" LINE# " + lineNumber.ToString() + "\nPress OK to ignore this parameter and continue. Press CANCEL to abort.", "Unexpected Parameter", MessageBoxButtons.OKCancel );
                        if( result == DialogResult.Cancel ) {
                            throw new FileParseException( "Unexpected TXT Set parameter: " + param.Name, lineNumber, null );
                        }
                        break;
                }
            }
        } // end TxteSetParams
        /// <summary>
        /// Communication NEM buffer settings, written as their own section after the TPM locations.
        /// Include is written as 'True' or 'False' without uppercasing; Convert.ToBoolean reads
        /// either case.
        /// </summary>
        public class CnbsParams
        {
            public UInt32           Base;
            public UInt32           Size;
            public Boolean          Include;

            /// <summary>
            /// Include keeps the default false.
            /// </summary>
            public CnbsParams() {
                Base = 0xFF000000;
                Size = 0x1000;
            }
            public void WriteToStream( TextWriter sw ) {
                sw.Write( FORMAT_MARKER, MARKER_PCDE_CNBS );
                sw.Write( FORMAT_LABEL_SIMPLE, P_LABEL_CNBS_INCLUDE, Include );
                sw.Write( FORMAT_LABEL_HEX, P_LABEL_CNBS_BASE, Base );
                sw.Write( FORMAT_LABEL_HEX, P_LABEL_CNBS_SIZE, Size );
            }
            public void HandleParam( FileParam param, int lineNumber ) {
                switch( param.Name ) {
                    case P_LABEL_CNBS_BASE:
                        Base = (UInt32) StringToNumber( param.Value );
                        ValidateParam( param.Name, lineNumber, Base, RANGE_MIN_CNBS_BASE, RANGE_MAX_CNBS_BASE );
                        break;
                    case P_LABEL_CNBS_SIZE:
                        Size = (UInt32) StringToNumber( param.Value );
                        ValidateParam( param.Name, lineNumber, Size, RANGE_MIN_CNBS_SIZE, RANGE_MAX_CNBS_SIZE );
                        break;
                    case P_LABEL_CNBS_INCLUDE:
                        Include = Convert.ToBoolean( param.Value );
                        break;
                    default:
                        DialogResult result = MessageBox.Show( "Unexpected TPM parameter: \"" + param.Name + "\" LINE# " + lineNumber.ToString() + "\nPress OK to ignore this parameter and continue. Press CANCEL to abort.", "Unexpected Parameter", MessageBoxButtons.OKCancel );
                        if( result == DialogResult.Cancel ) {
                            throw new FileParseException( "Unexpected TPM parameter: " + param.Name, lineNumber, null );
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// One power-down request location; the marker field decides which section header it
        /// writes, so the three instances in PcdeSetParams produce three distinct sections.
        /// </summary>
        public class TpmPdrLocationParams
        {
            private String marker;

            public UInt32           IndexHandle;
            public Byte             DataByteOffset;
            public Byte             BitFieldWidth;
            public Byte             BitFieldPosition;

            public TpmPdrLocationParams()
            {
                Initialize();
            }
            public TpmPdrLocationParams( String m, UInt32 indexHandle )
            {
                Initialize();
                marker = m;
                IndexHandle = indexHandle;
            }
            private void Initialize()
            {
                // TPM1.2 marker and handle are the fallback; the two-argument constructor replaces
                // both.
                marker = MARKER_PCDE_TPM1;
                IndexHandle = 0x50000004;
                DataByteOffset = 0x07;
                BitFieldWidth = 0x3;
                BitFieldPosition = 0x0;
            }
            /// <summary>
            /// IndexHandle goes out in hex; offset, width and position go out in decimal.
            /// </summary>
            public void WriteToStream( TextWriter sw ) {
                sw.Write( FORMAT_MARKER, marker );
                sw.Write( FORMAT_LABEL_HEX, P_LABEL_TPM_INDEXHANDLE, IndexHandle );
                sw.Write( FORMAT_LABEL_SIMPLE, P_LABEL_TPM_BYTEOFFSET, DataByteOffset );
                sw.Write( FORMAT_LABEL_SIMPLE, P_LABEL_TPM_BITFIELDWIDTH, BitFieldWidth );
                sw.Write( FORMAT_LABEL_SIMPLE, P_LABEL_TPM_BITFIELDPOS, BitFieldPosition );
            }
            public void HandleParam( FileParam param, int lineNumber ) {
                switch( param.Name ) {
                    case P_LABEL_TPM_INDEXHANDLE:
                        IndexHandle = (UInt32) StringToNumber( param.Value );
                        ValidateParam( param.Name, lineNumber, IndexHandle, RANGE_MIN_TPM_INDEXHANDLE, RANGE_MAX_TPM_INDEXHANDLE );
                        break;
                    case P_LABEL_TPM_BYTEOFFSET:
                        DataByteOffset = (Byte) StringToNumber( param.Value );
                        ValidateParam( param.Name, lineNumber, DataByteOffset, RANGE_MIN_TPM_BYTEOFFSET, RANGE_MAX_TPM_BYTEOFFSET );
                        break;
                    case P_LABEL_TPM_BITFIELDWIDTH:
                        BitFieldWidth = (Byte) StringToNumber( param.Value );
                        ValidateParam( param.Name, lineNumber, BitFieldWidth, RANGE_MIN_TPM_BITFIELDWIDTH, RANGE_MAX_TPM_BITFIELDWIDTH );
                        break;
                    case P_LABEL_TPM_BITFIELDPOS:
                        BitFieldPosition = (Byte) StringToNumber( param.Value );
                        ValidateParam( param.Name, lineNumber, BitFieldPosition, RANGE_MIN_TPM_BITFIELDPOS, RANGE_MAX_TPM_BITFIELDPOS );
                        break;
                    default:
                        DialogResult result = MessageBox.Show( "Unexpected TPM parameter: \"" + param.Name + "\" LINE# " + lineNumber.ToString() + "\nPress OK to ignore this parameter and continue. Press CANCEL to abort.", "Unexpected Parameter", MessageBoxButtons.OKCancel );
                        if( result == DialogResult.Cancel ) {
                            throw new FileParseException( "Unexpected TPM parameter: " + param.Name, lineNumber, null );
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Platform configuration element together with its three TPM location blocks and the CNBS
        /// block.
        /// </summary>
        public class PcdeSetParams
        {
            public Boolean                   PcdInclude;
            public String                    PcdDataFile;
            public String                    PdReqLocation;
            public UInt16                    CmosIndexRegister;
            public UInt16                    CmosDataRegister;
            public Byte                      CmosIndexOffset;
            public Byte                      CmosBitFieldWidth;
            public Byte                      CmosBitFieldPosition;
            public CnbsParams               Cnbs;

            /// <summary>
            /// Entries 0, 1 and 2 line up with the tpmLocIndex values ReadFromStream sets for the
            /// TPM1.2, TPM2.0 and PTT markers.
            /// </summary>
            public TpmPdrLocationParams[]   TpmLoc = new TpmPdrLocationParams[3];

            public PcdeSetParams()
            {
                PcdInclude = false;
                PcdDataFile = "";
                PdReqLocation = BpmParams.PD_REQUEST_LOC__TPM;
                CmosIndexRegister = 0x70;
                CmosDataRegister = 0x71;
                CmosIndexOffset = 0x7D;
                CmosBitFieldWidth = 0x03;
                CmosBitFieldPosition = 0x0;
                TpmLoc[0] = new TpmPdrLocationParams( MARKER_PCDE_TPM1, 0x50000004 );
                TpmLoc[1] = new TpmPdrLocationParams( MARKER_PCDE_TPM2, 0x01c10104 );
                TpmLoc[2] = new TpmPdrLocationParams( MARKER_PCDE_PTT,  0x01c10104 );

                Cnbs = new CnbsParams();
            }
            public void WriteToStream( TextWriter sw ) {
                sw.Write( FORMAT_MARKER, MARKER_PCD_ELEMENT );
                sw.Write( FORMAT_LABEL_SIMPLE, P_LABEL_PCD_INCLUDE, PcdInclude.ToString().ToUpper() );
                sw.Write( FORMAT_LABEL_SIMPLE, P_LABEL_PDREQ_LOCATION, PdReqLocation );
                sw.Write( FORMAT_MARKER_NO_COMMENT, COMMENT_POWER_DOWN );
                sw.Write( FORMAT_LABEL_HEX, P_LABEL_CMOS_INDEXREG, CmosIndexRegister );
                sw.Write( FORMAT_LABEL_HEX, P_LABEL_CMOS_DATAREG, CmosDataRegister );
                sw.Write( FORMAT_LABEL_SIMPLE, P_LABEL_CMOS_INDEXOFFSET, CmosIndexOffset );
                sw.Write( FORMAT_LABEL_SIMPLE, P_LABEL_CMOS_BITFIELDWIDTH, CmosBitFieldWidth );
                sw.Write( FORMAT_LABEL_SIMPLE, P_LABEL_CMOS_BITFIELDPOS, CmosBitFieldPosition );
                // The PCD data file line is written only when the name has non-blank text; a
                // missing line leaves the constructor's empty default on reload.
                if( !string.IsNullOrWhiteSpace( PcdDataFile ) ) {
                    sw.Write( FORMAT_LABEL_SIMPLE, P_LABEL_PCD_DATA, PcdDataFile );
                }
                // The location sections follow the PCD lines and CNBS comes last; on reading,
                // lines after those markers go to the location or CNBS parsers, not to this
                // element.
                foreach( TpmPdrLocationParams loc in TpmLoc ) {
                    loc.WriteToStream( sw );
                }
                Cnbs.WriteToStream( sw );
            }
            public void HandleParam( FileParam param, int lineNumber ) {
                switch( param.Name ) {
                    case P_LABEL_PCD_INCLUDE:
                        PcdInclude = Convert.ToBoolean( param.Value );
                        break;
                    case P_LABEL_PDREQ_LOCATION:
                        PdReqLocation = param.Value;
                        break;
                    case P_LABEL_CMOS_INDEXREG:
                        CmosIndexRegister = (UInt16) StringToNumber( param.Value );
                        ValidateParam( param.Name, lineNumber, CmosIndexRegister, RANGE_MIN_CMOS_INDEXREG, RANGE_MAX_CMOS_INDEXREG );
                        break;
                    case P_LABEL_CMOS_DATAREG:
                        CmosDataRegister = (UInt16) StringToNumber( param.Value );
                        ValidateParam( param.Name, lineNumber, CmosDataRegister, RANGE_MIN_CMOS_DATAREG, RANGE_MAX_CMOS_DATAREG );
                        break;
                    case P_LABEL_CMOS_INDEXOFFSET:
                        CmosIndexOffset = (Byte) StringToNumber( param.Value );
                        ValidateParam( param.Name, lineNumber, CmosIndexOffset, RANGE_MIN_CMOS_INDEXOFFSET, RANGE_MAX_CMOS_INDEXOFFSET );
                        break;
                    case P_LABEL_CMOS_BITFIELDWIDTH:
                        CmosBitFieldWidth = (Byte) StringToNumber( param.Value );
                        ValidateParam( param.Name, lineNumber, CmosBitFieldWidth, RANGE_MIN_CMOS_BITFIELDWIDTH, RANGE_MAX_CMOS_BITFIELDWIDTH );
                        break;
                    case P_LABEL_CMOS_BITFIELDPOS:
                        CmosBitFieldPosition = (Byte) StringToNumber( param.Value );
                        ValidateParam( param.Name, lineNumber, CmosBitFieldPosition, RANGE_MIN_CMOS_BITFIELDPOS, RANGE_MAX_CMOS_BITFIELDPOS );
                        break;
                    case P_LABEL_PCD_DATA:
                        PcdDataFile = param.Value;
                        break;
                    default:
                        DialogResult result = MessageBox.Show( "Unexpected PCDE parameter: \"" + param.Name + "\" LINE# " + lineNumber.ToString() + "\nPress OK to ignore this parameter and continue. Press CANCEL to abort.", "Unexpected Parameter", MessageBoxButtons.OKCancel );
                        if( result == DialogResult.Cancel ) {
                            throw new FileParseException( "Unexpected PCDE parameter: " + param.Name, lineNumber, null );
                        }
                        break;
                }
            }
            public void HandleParam( FileParam param, int lineNumber, int tpmLocIndex )
            {
                if( tpmLocIndex < 0 || tpmLocIndex >= TpmLoc.Length ) {
                    throw new FileParseException( "Unexpected tpmLocIndex: " + tpmLocIndex.ToString(), null );
                }
                TpmLoc[tpmLocIndex].HandleParam( param, lineNumber );
            }
        }
        /// <summary>
        /// Platform firmware resiliency settings. Each numeric field is written as 0x-prefixed hex
        /// and read back with base-16 Convert calls, which accept the 0x prefix.
        /// </summary>
        public class PfrSetParams
        {
            public Boolean  PfreInclude;
            public UInt32   PfreControlFlags;
            public Byte     PfreCpldAddr;
            public UInt32   PfrePchActive;
            public UInt32   PfrePchRecovery;
            public UInt32   PfrePchStaging;
            public UInt32   PfreBmcActive;
            public UInt32   PfreBmcRecovery;
            public UInt32   PfreBmcStaging;

            public PfrSetParams()
            {
                PfreInclude = false;
                PfreCpldAddr = 0x0;
                PfrePchActive = 0x0;
                PfrePchRecovery = 0x0;
                PfrePchStaging = 0x0;
                PfreBmcActive = 0x0;
                PfreBmcRecovery = 0x0;
                PfreBmcStaging = 0x0;
                PfreControlFlags = 0x0;
}
            public void WriteToStream( TextWriter sw ) {
                sw.Write( FORMAT_MARKER, MARKER_PFR_ELEMENT );
                sw.Write( FORMAT_LABEL_SIMPLE, P_LABEL_PFRS_INCLUDE, PfreInclude.ToString().ToUpper() );
                // Control flags are padded to 8 hex digits while the other values are unpadded.
                // Example: flags 0x1F are written as '0x0000001F' and read back as 31.
                sw.Write( FORMAT_LABEL_SIMPLE, P_LABEL_PFRS_CTRL_FLAGS, string.Format( "0x{0:X8}", PfreControlFlags ) );
                sw.Write( FORMAT_LABEL_SIMPLE, P_LABEL_PFRS_CPLD_ADDR, string.Format( "0x{0:X}", PfreCpldAddr ) );
                sw.Write( FORMAT_LABEL_SIMPLE, P_LABEL_PFRS_PCH_ACTIVE, string.Format( "0x{0:X}", PfrePchActive ) );
                sw.Write( FORMAT_LABEL_SIMPLE, P_LABEL_PFRS_PCH_RECOVERY, string.Format( "0x{0:X}", PfrePchRecovery ) );
                sw.Write( FORMAT_LABEL_SIMPLE, P_LABEL_PFRS_PCH_STAGING, string.Format( "0x{0:X}", PfrePchStaging ) );
                sw.Write( FORMAT_LABEL_SIMPLE, P_LABEL_PFRS_BMC_ACTIVE, string.Format( "0x{0:X}", PfreBmcActive ) );
                sw.Write( FORMAT_LABEL_SIMPLE, P_LABEL_PFRS_BMC_RECOVERY, string.Format( "0x{0:X}", PfreBmcRecovery ) );
                sw.Write( FORMAT_LABEL_SIMPLE, P_LABEL_PFRS_BMC_STAGING, string.Format( "0x{0:X}", PfreBmcStaging ) );
            }
            public void HandleParam( FileParam param, int lineNumber ) {
                switch( param.Name ) {
                    case P_LABEL_PFRS_CTRL_FLAGS:
                        // No range checks here; a value that does not fit the target type makes
                        // Convert throw OverflowException, which ReadFromStream wraps with the
                        // line number.
                        PfreControlFlags = Convert.ToUInt32(param.Value,16);
                        break;
                    case P_LABEL_PFRS_INCLUDE:
                        PfreInclude = Convert.ToBoolean( param.Value );
                        break;
                    case P_LABEL_PFRS_CPLD_ADDR:
                        PfreCpldAddr = Convert.ToByte( param.Value, 16 );
                        break;
                    case P_LABEL_PFRS_BMC_ACTIVE:
                        PfreBmcActive = Convert.ToUInt32( param.Value, 16 );
                        break;
                    case P_LABEL_PFRS_BMC_RECOVERY:
                        PfreBmcRecovery = Convert.ToUInt32( param.Value, 16 );
                        break;
                    case P_LABEL_PFRS_BMC_STAGING:
                        PfreBmcStaging = Convert.ToUInt32( param.Value, 16 );
                        break;
                    case P_LABEL_PFRS_PCH_ACTIVE:
                        PfrePchActive = Convert.ToUInt32( param.Value, 16 );
                        break;
                    case P_LABEL_PFRS_PCH_RECOVERY:
                        PfrePchRecovery = Convert.ToUInt32( param.Value, 16 );
                        break;
                    case P_LABEL_PFRS_PCH_STAGING:
                        PfrePchStaging = Convert.ToUInt32( param.Value, 16 );
                        break;
                    default:
                        DialogResult result = MessageBox.Show( "Unexpected PFR parameter: \"" + param.Name + "\" LINE# " + lineNumber.ToString() + "\nPress OK to ignore this parameter and continue. Press CANCEL to abort.", "Unexpected Parameter", MessageBoxButtons.OKCancel );
                        if( result == DialogResult.Cancel ) {
                            throw new FileParseException( "Unexpected PFR parameter: " + param.Name, lineNumber, null );
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Platform manufacturer element: an include flag and a data file name, which Validate
        /// requires to exist when the flag is set.
        /// </summary>
        public class PmeSetParams
        {
            public Boolean      PmdeInclude;
            public String       PmdeFile;

            public PmeSetParams()
            {
                PmdeInclude = false;
                PmdeFile = String.Empty;
            }
            public void WriteToStream( TextWriter sw ) {
                sw.Write( FORMAT_MARKER, MARKER_PM_ELEMENT );
                sw.Write( FORMAT_LABEL_SIMPLE, P_LABEL_PMDE_INCLUDE, PmdeInclude.ToString().ToUpper() );
                sw.Write( FORMAT_LABEL_SIMPLE, P_LABEL_PMDE_FILE, PmdeFile );
            }
            public void HandleParam( FileParam param, int lineNumber ) {
                switch( param.Name ) {
                    case P_LABEL_PMDE_INCLUDE:
                        PmdeInclude = Convert.ToBoolean( param.Value );
                        break;
                    case P_LABEL_PMDE_FILE:
                        PmdeFile = param.Value;
                        break;
                    default:
                        DialogResult result = MessageBox.Show( "Unexpected TPM parameter: \"" + param.Name + "\" LINE# " + lineNumber.ToString() + "\nPress OK to ignore this parameter and continue. Press CANCEL to abort.", "Unexpected Parameter", MessageBoxButtons.OKCancel );
                        if( result == DialogResult.Cancel ) {
                            throw new FileParseException( "Unexpected TPM parameter: " + param.Name, lineNumber, null );
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Fixed list of named values for a selection; FromValue maps a number back to its shared
        /// instance or returns null when none matches.
        /// </summary>
        public class TxtExecutionProfileEntry
        {
            public String  Name { get; protected set; }
            public Int32   Value { get; protected set; }
            private TxtExecutionProfileEntry( String name, Int32 value )
            {
                Name = name;
                Value = value;
            }
            public override string ToString()
            {
                return Name;
            }
            /// <summary>
            /// Equality compares Value only; an object of another type, or null, makes the cast or
            /// member access throw, which is caught and reported as false.
            /// </summary>
            public override bool Equals( object obj )
            {
                try { 
                    return Value == ((TxtExecutionProfileEntry)obj).Value;
                }
                catch {
                    return false;
                }
            }

            public override int GetHashCode()
            {
                return base.GetHashCode();
            }
            private static TxtExecutionProfileEntry default_ = new TxtExecutionProfileEntry( "Default", 0 );
            private static TxtExecutionProfileEntry unified = new TxtExecutionProfileEntry( "Unified", 1 );
            /// <summary>
            /// There is no entry with Value 2, so FromValue(2) returns null.
            /// </summary>
            private static TxtExecutionProfileEntry client = new TxtExecutionProfileEntry( "Client", 3 );


            public static TxtExecutionProfileEntry Default { get { return default_; } }
            public static TxtExecutionProfileEntry Unified { get { return unified; } }
            public static TxtExecutionProfileEntry Client { get { return client; } }

            /// <summary>
            /// A new list is built on every access, so callers may change it without touching the
            /// shared entries.
            /// </summary>
            public static List<TxtExecutionProfileEntry> All {
                get {
                    return new List<TxtExecutionProfileEntry> { Default, Unified, Client };
                }
            }
            public static TxtExecutionProfileEntry FromValue( Int32 value )
            {
                foreach( TxtExecutionProfileEntry entry in All ) {
                    if( entry.Value == value )
                        return entry;
                }
                return null;
            }
        }
        /// <summary>
        /// Same pattern as the execution profile list: shared named instances, equality by Value,
        /// and FromValue returning null for values 3 and above or below 0.
        /// </summary>
        public class TxtSecretsScrubbingPolicyEntry
        {
            public String  Name { get; protected set; }
            public Int32   Value { get; protected set; }
            private TxtSecretsScrubbingPolicyEntry( String name, Int32 value )
            {
                Name = name;
                Value = value;
            }
            public override string ToString()
            {
                return Name;
            }
            public override bool Equals( object obj )
            {
                try {
                    return Value == ( (TxtSecretsScrubbingPolicyEntry)obj ).Value;
                }
                catch {
                    return false;
                }
            }

            public override int GetHashCode()
            {
                return base.GetHashCode();
            }
            private static TxtSecretsScrubbingPolicyEntry trustVerifiedBios = new TxtSecretsScrubbingPolicyEntry( "Trust Verified BIOS (Default)", 0 );
            private static TxtSecretsScrubbingPolicyEntry biosAction = new TxtSecretsScrubbingPolicyEntry( "BIOS Action - always trust BIOS", 1 );
            private static TxtSecretsScrubbingPolicyEntry acmAction = new TxtSecretsScrubbingPolicyEntry( "ACM Action - don't use BIOS", 2 );


            public static TxtSecretsScrubbingPolicyEntry TrustVerifiedBios { get { return trustVerifiedBios; } }
            public static TxtSecretsScrubbingPolicyEntry BiosAction { get { return biosAction; } }
            public static TxtSecretsScrubbingPolicyEntry AcmAction { get { return acmAction; } }

            public static List<TxtSecretsScrubbingPolicyEntry> All {
                get {
                    return new List<TxtSecretsScrubbingPolicyEntry> { TrustVerifiedBios, BiosAction, AcmAction };
                }
            }
            public static TxtSecretsScrubbingPolicyEntry FromValue( Int32 value )
            {
                foreach( TxtSecretsScrubbingPolicyEntry entry in All ) {
                    if( entry.Value == value )
                        return entry;
                }
                return null;
            }
        }
        /// <summary>
        /// Stride sizes map to single-bit codes, except the default 32 MB, which is 0x00. Example:
        /// FromValue(0x08) gives '128 MB', while 0x03 matches nothing and returns null.
        /// </summary>
        public class StrideSizeEntry
        {
            public String   Name { get; protected set; }
            public Byte     Value { get; protected set; }
            private StrideSizeEntry( String name, Byte value )
            {
                Name = name;
                Value = value;
            }
            public override string ToString()
            {
                return Name;
            }
            public override bool Equals( object obj )
            {
                try {
                    return Value == ( (StrideSizeEntry)obj ).Value;
                }
                catch {
                    return false;
                }
            }

            public override int GetHashCode()
            {
                return base.GetHashCode();
            }
            private static StrideSizeEntry mb8 =    new StrideSizeEntry( "8 MB", 0x01 );
            private static StrideSizeEntry mb16 =   new StrideSizeEntry( "16 MB", 0x02 );
            private static StrideSizeEntry mb32 =   new StrideSizeEntry( "32 MB (Default)", 0x00 );
            private static StrideSizeEntry mb64 =   new StrideSizeEntry( "64 MB", 0x04 );
            private static StrideSizeEntry mb128 =  new StrideSizeEntry( "128 MB", 0x08 );
            private static StrideSizeEntry mb256 =  new StrideSizeEntry( "256 MB", 0x10 );
            private static StrideSizeEntry mb512 =  new StrideSizeEntry( "512 MB", 0x20 );
            private static StrideSizeEntry gb1 =    new StrideSizeEntry( "1 GB", 0x40 );
            private static StrideSizeEntry gb2 =    new StrideSizeEntry( "2 GB", 0x80 );

            public static StrideSizeEntry MB8 { get { return mb8; } }
            public static StrideSizeEntry MB16 { get { return mb16; } }
            public static StrideSizeEntry MB32 { get { return mb32; } }
            public static StrideSizeEntry MB64 { get { return mb64; } }
            public static StrideSizeEntry MB128 { get { return mb128; } }
            public static StrideSizeEntry MB256 { get { return mb256; } }
            public static StrideSizeEntry MB512 { get { return mb512; } }
            public static StrideSizeEntry GB1 { get { return gb1; } }
            public static StrideSizeEntry GB2 { get { return gb2; } }

            public static List<StrideSizeEntry> All {
                get {
                    return new List<StrideSizeEntry> { MB8, MB16, MB32, MB64, MB128, MB256, MB512, GB1, GB2 };
                }
            }
            public static StrideSizeEntry FromValue( Byte value )
            {
                foreach( StrideSizeEntry entry in All ) {
                    if( entry.Value == value )
                        return entry;
                }
                return null;
            }
        }
        /// <summary>
        /// The Value strings 'IBB', 'FIT' and 'BIOS INFO' equal the BPM_SEG_SOURCE constants, so
        /// FromValue can map the stored TxtSegSource text to an entry. Matching is case-sensitive.
        /// </summary>
        public class TxtColdBootSetSourceEntry
        {
            public String Name { get; protected set; }
            public String Value { get; protected set; }
            private TxtColdBootSetSourceEntry( String name, String value )
            {
                Name = name;
                Value = value;
            }
            public override string ToString()
            {
                return Name;
            }
            public override bool Equals( object obj )
            {
                try{
                    return Value == ( (TxtColdBootSetSourceEntry)obj ).Value;
                }
                catch {
                    return false;
                }
            }

            public override int GetHashCode()
            {
                return base.GetHashCode();
            }
            private static TxtColdBootSetSourceEntry useIbbColdBootSet =    new TxtColdBootSetSourceEntry( "Use IBB Cold Boot Set", "IBB" );
            private static TxtColdBootSetSourceEntry useFitType7Records =   new TxtColdBootSetSourceEntry( "Use FIT Type 7 Records", "FIT" );
            private static TxtColdBootSetSourceEntry useBiosInfoTable =     new TxtColdBootSetSourceEntry( "Use BIOS Info Table", "BIOS INFO" );

            public static TxtColdBootSetSourceEntry UseIbbColdBootSet   { get { return useIbbColdBootSet; } }
            public static TxtColdBootSetSourceEntry UseFitType7Records  { get { return useFitType7Records; } }
            public static TxtColdBootSetSourceEntry UseBiosInfoTable    { get { return useBiosInfoTable; } }

            public static List<TxtColdBootSetSourceEntry> All {
                get {
                    return new List<TxtColdBootSetSourceEntry> { UseIbbColdBootSet, UseFitType7Records, UseBiosInfoTable };
                }
            }
            public static TxtColdBootSetSourceEntry FromValue( String value )
            {
                foreach( TxtColdBootSetSourceEntry entry in All ) {
                    if( entry.Value == value )
                        return entry;
                }
                return null;
            }

        }
        /// <summary>
        /// Steps of the manual IBB segment parser: Addr, Size, Hashed, Cache and back to Addr;
        /// Invalid is the starting state until a MANUAL source is read.
        /// </summary>
        private enum State
        {
            Addr,
            Size,
            Hashed,
            Cache,
            Invalid
        }
    }
}
