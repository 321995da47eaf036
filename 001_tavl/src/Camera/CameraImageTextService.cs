/*
 * Turns camera image data into display text: FormatValue renders an int image id as a "#"-prefixed
 * label, and GetErrorText maps an image's status, then its error code, to a localized resource
 * string. GetErrorText checks Status first and consults the CameraImageError overload only for
 * statuses other than Available and Pending, so Error is ignored for those two.
 */
using Telleza.Common;
using Jalterex.Avl.Commands;
using Resources = tavl.Properties.Resources;

namespace tavl.Camera
{
	public static class CameraImageTextService
	{
		/// <summary>
		/// Only a boxed int matches the pattern, so 42 gives "#42", while null, a string or a boxed
		/// long gives null.
		/// </summary>
		public static string FormatValue(object imageId)
		{
			if (imageId is int id)
			{
				return string.Format("#{0}", id);
			}

			return null;
		}

		public static string GetErrorText(CameraImageMetadata metadata)
		{
			switch (metadata.Status)
			{
				case CameraImageStatus.Available:
					// Null means there is no error to show for an available image.
					return null;

				case CameraImageStatus.Pending:
					return Resources.CameraImage_Error_Long_Pending;

				default:
					// Every other status, including values not named in this switch, falls through
					// to the error-code text.
					return GetErrorText(metadata.Error);
			}
		}

		private static string GetErrorText(CameraImageError error)
		{
			switch (error)
			{
				case CameraImageError.GetImageSizeFailed:
					return Resources.CameraImage_Error_GetImageSizeFailed;

				case CameraImageError.CreateImageFailed:
					return Resources.CameraImage_Error_CreateImageFailed;

				case CameraImageError.OpenImageFailed:
					return Resources.CameraImage_Error_OpenImageFailed;

				case CameraImageError.MoveFilePointerFailed:
					return Resources.CameraImage_Error_POpenMove;

				case CameraImageError.WriteImageToCardFailed:
					return Resources.CameraImage_Error_WriteImageToCard;

				case CameraImageError.NoCard:
					return Resources.CameraImage_Error_NoCard;

				case CameraImageError.GetCardFreeSpaceFailed:
					return Resources.CameraImage_Error_GetCardFreeSpaceFailed;

				case CameraImageError.ImageNotFound:
					return Resources.CameraImage_Error_ImageNotFound;

				case CameraImageError.MemoryAllocationFailed:
					return Resources.CameraImage_Error_MemoryAllocationFailed;

				case CameraImageError.ListCardFailed:
					return Resources.CameraImage_Error_ListCardFailed;

				case CameraImageError.FormatCardFailed:
					return Resources.CameraImage_Error_FormatCardFailed;

				case CameraImageError.CodeCheckFailed:
					return Resources.CameraImage_Error_CodeCheckFailed;

				case CameraImageError.CardFull:
					return Resources.CameraImage_Error_CardFull;

				case CameraImageError.ErrorFileRead:
					return Resources.CameraImage_Error_ErrorFileRead;

				case CameraImageError.ErrorFileUpdate:
					return Resources.CameraImage_Error_ErrorFileUpdate;

				case CameraImageError.UnknownCommand:
					return Resources.CameraImage_Error_UnknownCommand;

				case CameraImageError.NoCamera:
					return Resources.CameraImage_Error_NoCamera;

				case CameraImageError.CameraBusy:
					return Resources.CameraImage_Error_CameraBusy;

				case CameraImageError.Timeout:
					return Resources.CameraImage_Error_Timeout;

				default:
					// Codes with no case here still produce text: the Unknown resource is
					// formatted with the raw numeric value, so an undefined code 250 is shown as
					// 250.
					return string.Format(Resources.CameraImage_Error_Unknown, (int) error);
			}
		}
	}
}
