/*
 * Unity demo component deriving from NPDisabledFeatureDemo, holding a notification type setting
 * and an initially empty ID list.
 */
using UnityEngine;
using System.Collections;

using VoxelBusters.Utility;

#pragma warning disable

namespace VoxelBusters.NativePlugins.Demo
{
	public class NotificationDemo : NPDisabledFeatureDemo
	{
		#region Fields

		/// <summary>
		/// SerializeField lets the Unity inspector edit and save this private field.
		/// </summary>
		[SerializeField, EnumMaskField(typeof(NotificationType))]
		private NotificationType		m_notificationType;
        private ArrayList               m_scheduledNotificationIDList = new ArrayList();

        #endregion
    }
}
