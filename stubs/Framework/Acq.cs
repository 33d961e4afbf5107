// Stand-in for the maker's acquisition client library (RaltaLia.Acq, RaltaLia.AcqInterfaces):
// the remote factory contract, the data block type, the data provider that lives on the
// acquisition server and the client thread that fetches each acquisition for the instrument.
using System;
using System.Collections;
using System.Threading;

namespace RaltaLia.AcqInterfaces
{
	/// <summary>The acquisition server's factory, reached over .NET Remoting.</summary>
	public interface IFactory
	{
		object CreateMultiInstance(Type t, int index, object[] args);
		object GetMultiInstanceOf(Type t, int index);
	}
}

namespace RaltaLia.Acq
{
	public enum LVAcqDataType { Auxiliary }

	/// <summary>One acquisition as a block of bytes; subclasses give the layout.</summary>
	[Serializable]
	public class LVAcqData : ICloneable
	{
		public byte[] mData;
		public LVAcqDataType DataType;

		public LVAcqData(LVAcqDataType type, int nbBytes)
		{
			DataType = type;
			mData = new byte[nbBytes];
		}

		public virtual object Clone()
		{
			LVAcqData data = new LVAcqData(DataType, mData.Length);
			mData.CopyTo(data.mData, 0);
			return data;
		}
	}

	public interface IAcqDataProvider
	{
		/// <summary>Waits up to timeout ms for acquisitions; null when none came.</summary>
		LVAcqData[] GetData(int timeout);
	}

	public interface IAcqClient
	{
	}

	public delegate IAcqDataProvider InitializeAcq();
	public delegate void UpdateData(LVAcqData[] data);

	/// <summary>
	/// Created on the acquisition server for one module index. The server puts each acquisition
	/// in it; the client takes them out.
	/// </summary>
	public class LVBasicAcqDataProvider : MarshalByRefObject, IAcqDataProvider
	{
		private readonly Queue pending = new Queue();
		private Type dataType;
		private int count = 1;

		public void InitDataReception(Type dataType, int index, int count)
		{
			this.dataType = dataType;
			this.count = Math.Max(1, count);
		}

		/// <summary>A new, empty data block of the type asked for in InitDataReception.</summary>
		public LVAcqData NewData()
		{
			return (LVAcqData)Activator.CreateInstance(dataType);
		}

		/// <summary>Adds an acquisition; when count blocks are there they are handed out together.</summary>
		public void Put(LVAcqData data)
		{
			lock (pending)
			{
				pending.Enqueue(data);
				Monitor.PulseAll(pending);
			}
		}

		/// <summary>Drops what was not handed out yet.</summary>
		public void Clear()
		{
			lock (pending)
				pending.Clear();
		}

		public LVAcqData[] GetData(int timeout)
		{
			lock (pending)
			{
				if (pending.Count < count)
					Monitor.Wait(pending, timeout);
				if (pending.Count < count)
					return null;
				LVAcqData[] data = new LVAcqData[count];
				for (int i = 0; i < count; i++)
					data[i] = (LVAcqData)pending.Dequeue();
				return data;
			}
		}

		public override object InitializeLifetimeService()
		{
			return null;
		}
	}

	/// <summary>
	/// Runs a thread that asks InitializeAcq for the data provider once, then hands every
	/// acquisition it gets to UpdateData, on the thread that created the client when that
	/// thread has a synchronization context (the UI thread), until StopThread.
	/// </summary>
	public class LVAcqClient : IAcqClient
	{
		private readonly InitializeAcq init;
		private readonly UpdateData update;
		private readonly SynchronizationContext context;
		private Thread thread;
		private volatile bool stop;

		public LVAcqClient(InitializeAcq init, UpdateData update)
		{
			this.init = init;
			this.update = update;
			context = SynchronizationContext.Current;
		}

		public void ResumeThread()
		{
			if (thread != null)
				return;
			thread = new Thread(Run);
			thread.IsBackground = true;
			thread.Name = "LVAcqClient";
			thread.Start();
		}

		public void StopThread()
		{
			stop = true;
			if (thread != null && thread != Thread.CurrentThread)
				thread.Join(2000);
		}

		private void Run()
		{
			IAcqDataProvider provider = null;
			while (!stop)
			{
				try
				{
					if (provider == null)
						provider = init();
					LVAcqData[] data = provider.GetData(200);
					if (data == null || stop)
						continue;
					if (context != null)
						context.Post(delegate { if (!stop) update(data); }, null);
					else
						update(data);
				}
				catch (Exception ex)
				{
					// The server is not reachable (yet): try again a little later.
					Console.Error.WriteLine("LVAcqClient: " + ex.Message);
					provider = null;
					Thread.Sleep(1000);
				}
			}
		}
	}
}
