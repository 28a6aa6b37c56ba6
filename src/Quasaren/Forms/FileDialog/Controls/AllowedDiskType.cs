using System;

namespace Quasaren.Forms.FileDialog.Controls
{
    /// <summary>
    /// Kinds of drive that FolderTree lists. FolderTree tells CD-ROM and removable drives apart and
    /// counts every other drive (network ones too) as LocalHDD; the system drive has its own flag.
    /// </summary>
    [Flags]
    public enum AllowedDiskType
    {
        CDROM = 1,
        Removable = 2,
        LocalHDD = 4,
        SystemDrive = 8,
        Any = CDROM | Removable | LocalHDD | SystemDrive,

        Flash = Removable,
        Clip = Removable,
        Nas = LocalHDD,
    }
}
