/*
 * Defines the status codes LicProtector reports, as named integer values that callers compare
 * against. The GUID and TypeIdentifier attributes mark the enum as a COM interop type, so embedded
 * copies in different assemblies count as the same type. Values are not listed in numeric order in
 * the source, and some names share one value.
 */
namespace LicProtector
{
    /// <summary>
    /// The TypeIdentifier scope and identifier are what the runtime matches for type equivalence,
    /// so changing them breaks that match with other assemblies that embed this enum.
    /// </summary>
    [System.Runtime.InteropServices.Guid("BD752499-0F39-45D0-AD62-924BAF54038B")]
    [System.Runtime.InteropServices.TypeIdentifier("3b02c119-bb53-44cb-91c0-7e6ae3eb2a62", "LicProtector.LPStatusEXE500")]
    public enum LPStatusEXE500
    {
        /// <summary>
        /// Zero is the only success value, and it is also the default of an uninitialised field of
        /// this type.
        /// </summary>
        lpLicencePassed = 0,
        lpLicenceDemoMode = 1,
        /// <summary>
        /// This shares value 1 with lpLicenceDemoMode, so Enum.ToString or Enum.GetName on 1 may
        /// give either name and cannot tell the two apart.
        /// </summary>
        lpSignalIsAlreadySet = 1,
        lpLicFileNotRegistered = 2,
        lpModuleIsNo = 3,
        lpDoNotContinue = 4,
        lpResultPending = 5,
        lpLicenceExpired = 16, // 0x00000010
        lpDemoLicenceExpired = 17, // 0x00000011
        lpTooManyModuleUser = 32, // 0x00000020
        lpUserIsDeactivated = 64, // 0x00000040
        lpNoLicFileAccess = 128, // 0x00000080
        lpNoRegistryAccess = 129, // 0x00000081
        lpModuleNotFound = 256, // 0x00000100
        lpKeyAlreadyUsed = 257, // 0x00000101
        lpKeyNotReadable = 258, // 0x00000102
        lpModuleIsLocked = 300, // 0x0000012C
        lpInvalidLicence = 512, // 0x00000200
        lpInvalidVolumeId = 1024, // 0x00000400
        /// <summary>
        /// This shares 1024 with lpInvalidVolumeId, so a switch cannot have separate case labels
        /// for both names.
        /// </summary>
        lpInvalidInstCode = 1024, // 0x00000400
        lpInvalidLicFile = 2048, // 0x00000800
        lpEmptyInstcode = 2049, // 0x00000801
        lpWebserviceError = 3001, // 0x00000BB9
        lpNoUser = 4096, // 0x00001000
        lpNoItem = 4097, // 0x00001001
        lpEntryNotFound = 4098, // 0x00001002
        lpInvalidType = 4099, // 0x00001003
        lpModuleExists = 4100, // 0x00001004
        lpInvalidParameter = 4101, // 0x00001005
        lpInsufficientLicence = 4102, // 0x00001006
        lpNoSerial = 4103, // 0x00001007
        lpSerialIsNotAllowedHere = 4104, // 0x00001008
        lpUserCancel = 5000, // 0x00001388
        lpDataExtractionFailed = 6001, // 0x00001771
        lpDecodingFailed = 6002, // 0x00001772
        lpInvalidMDataName = 6101, // 0x00001835
        lpNoMDataSet = 6102, // 0x00001836
        /// <summary>
        /// These signal codes (6050 to 6060) sit below lpInvalidMDataName in value although they
        /// come after it in the source, so only the value matters for comparisons.
        /// </summary>
        lpSignalStateIsOff = 6050, // 0x000017A2
        lpSendingSignalFailed = 6051, // 0x000017A3
        lpSignalnameIsNotSet = 6052, // 0x000017A4
        lpSystemSignalUnknown = 6060, // 0x000017AC
        lpServerResultUnreadable = 7001, // 0x00001B59
        lpUnsupportedVersion = 8192, // 0x00002000
        lpUnknownLanguage = 8193, // 0x00002001
        lpNotImplemented = 8194, // 0x00002002
        lpObjectNotReachable = 8295, // 0x000020E7
        lpSysdateChanged = 16382, // 0x00003FFE
        lpLicTampered = 16383, // 0x00003FFF
        lpUnhandledError = 16384, // 0x00004000
    }
}
