/*
 * Decodes a fixed-size auxiliary acquisition buffer: a 4-byte float point count, followed by nine
 * float channels stored back to back. Each channel property calls GetCurve, which re-reads the
 * count and copies four bytes per sample from mData into a new float array. Clone copies only the
 * raw bytes.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using RaltaLia.Acq;
using RaltaLia.Localization;
using RaltaLia.Settings;
using RaltaLia.Windows.Forms;
namespace RaltaLia.LVDacEms.TallaRel {
	[global::System.Serializable()]
	class ScopeData : global::RaltaLia.Acq.LVAcqData {	
		/// <summary>
		/// 9 channels times 1024 points times 4 bytes, plus the 4-byte count header, gives 36868
		/// bytes; this leaves room for at most 1024 points per channel.
		/// </summary>
		private const int NB_BYTES = 9 * 1024 * 4 + 4;
		public ScopeData():base(global::RaltaLia.Acq.LVAcqDataType.Auxiliary, NB_BYTES)
		{ 
		}
		public override object Clone()
		{
			ScopeData data = new ScopeData();
			// Both buffers are NB_BYTES long, so the copy fills the new instance exactly.
			mData.CopyTo(data.mData, 0);
			return data;
		}
		public float[] Channel1 {
			get
			{
				return GetCurve(0);
			}
		}
		public float[] Channel2
		{
			get
			{
				return GetCurve(1);
			}
		}
		public float[] Channel3
		{
			get
			{
				return GetCurve(2);
			}
		}
		public float[] Channel4
		{
			get
			{
				return GetCurve(3);
			}
		}
		public float[] Channel5
		{
			get
			{
				return GetCurve(4);
			}
		}
		public float[] Channel6
		{
			get
			{
				return GetCurve(5);
			}
		}
		public float[] Channel7
		{
			get
			{
				return GetCurve(6);
			}
		}
		public float[] Channel8
		{
			get
			{
				return GetCurve(7);
			}
		}
		public float[] ChannelExt
{
			get
			{
				return GetCurve(8);
			}
		}
		/// <summary>
		/// Every call decodes all nine channels again and returns fresh arrays, in order Channel1
		/// to Channel8, then ChannelExt.
		/// </summary>
		public ArrayList GetAllChannels()
		{
			ArrayList allChannels = new ArrayList();
			allChannels.Add(Channel1);
			allChannels.Add(Channel2);
			allChannels.Add(Channel3);
			allChannels.Add(Channel4);
			allChannels.Add(Channel5);
			allChannels.Add(Channel6);
			allChannels.Add(Channel7);
			allChannels.Add(Channel8);
			allChannels.Add(ChannelExt);
			return allChannels;
		}
		public float GetNbPoints()
		{
			float nbPointsf = 0;
			unsafe
			{
				float *pNbPoints = &nbPointsf;
				byte *pData = (byte*)pNbPoints;
				*pData = mData[0];
				*(pData + 1) = mData[1];
				*(pData + 2) = mData[2];
				*(pData + 3) = mData[3];
			}
			return nbPointsf;
		}
		private float[] GetCurve(int curve)
		{
			float nbPointsf = 0;
			unsafe
			{
				float *pNbPoints = &nbPointsf;
				byte *pData = (byte*)pNbPoints;
				*pData = mData[0];
				*(pData + 1) = mData[1];
				*(pData + 2) = mData[2];
				*(pData + 3) = mData[3];
			}
			// Convert.ToInt16 rounds the stored float to the nearest integer and throws
			// OverflowException outside the Int16 range; a negative count makes the array
			// allocation throw.
			Int16 nbPoints = System.Convert.ToInt16(nbPointsf);
			float[] pts = new float[nbPoints];
			// A curve index of 9 or more returns nbPoints zeros.
			if (curve < 9) //9 Curves
			{
				for (int i = 0; i < nbPoints; i++)
				{
					// Channels are stored one after another, each nbPoints floats long, after the
					// 4-byte header; with 500 points, channel 2 sample 0 starts at 2 * 500 * 4 + 4
					// = 4004.
					int position = 4 * i + curve * nbPoints * 4 + 4;
					unsafe
					{
						float value = 0;
						float *pValue = &value;
						// Bytes are placed in memory order, so the float is read in the host's
						// byte order.
						byte* pArray = (byte*)pValue;
						*pArray = mData[position];//byte 0
						*(pArray + 1) = mData[position + 1];//byte 1
						*(pArray + 2) = mData[position + 2];//byte 2
						*(pArray + 3) = mData[position + 3];//byte 3
						pts.SetValue(value, i);
					}
				}
			}
			return pts;
		}
	}
}
