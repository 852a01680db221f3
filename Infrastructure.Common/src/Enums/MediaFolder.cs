/*
 * Folders are 0 to 3, and AUDIO, IMAGE and VIDEO each alias the Wfm folder just before them.
 */
namespace Infrastructure.Common.Enums;

public enum MediaFolder
{
	WfmDocumentFiles,
	WfmAudioFiles,
	AUDIO = WfmAudioFiles,
	WfmImageFiles,
	IMAGE = WfmImageFiles,
	WfmVideoFiles,
	VIDEO = WfmVideoFiles
}
