/*
 * Runs eject and close requests for a drive letter through the IOCTL or MCI back end the caller
 * names, and reports each outcome through DriveEjectCompleted or DriveCloseCompleted. Sync calls
 * run on the caller's thread and raise the event directly. Async calls register a Guid-keyed
 * AsyncOperation in a locked ListDictionary, run the work on a thread-pool thread, and post the
 * completion through that AsyncOperation. A task counts as cancelled once its Guid is missing from
 * the dictionary, which the worker checks only before starting the action.
 */
using System;
using System.ComponentModel;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Threading;
using Ejecty.Components;

namespace Ejecty.Library.Controllers
{
	public sealed class DriveControl
	{
		#region Private variables

		/// <summary>
		/// Gets one key per CommunicationInterface value in the constructor, each mapped to null.
		/// </summary>
		private Dictionary<CommunicationInterface, DriveOperations> controllers;
		/// <summary>
		/// Maps each pending task's Guid to its AsyncOperation; every access locks SyncRoot because
		/// workers run on pool threads.
		/// </summary>
		private ListDictionary				ldicTasksAsyncOperation;
		private SendOrPostCallback			callbackEjectCompleted;
		private SendOrPostCallback			callbackCloseCompleted;

		#endregion

		#region Events

		public event DriveOperationCompletedEventHandler DriveEjectCompleted;
		public event DriveOperationCompletedEventHandler DriveCloseCompleted;

		#endregion

		#region Constructors

		public DriveControl()
		{
			controllers						= new Dictionary<CommunicationInterface, DriveOperations>();

			foreach(var item in Enum.GetValues(typeof(CommunicationInterface)))
			{
				controllers.Add((CommunicationInterface)item, null);
			}

			InitializeAsynchronousComponents();
		}

		#endregion

		#region Private members

		private DriveOperations GetCommunicationInterface(CommunicationInterface comInterface)
		{
			// For a defined enum value the indexer finds the key the constructor added. A null
			// entry gets a back end built for this call; an unmatched value stays null, so the
			// call in PerformAction throws and the wrappers report it as Error.
			DriveOperations					controller		= controllers[comInterface];

			if(controller == null)
			{
				switch(comInterface)
				{
					case CommunicationInterface.IOCTL:
						controller		= new CommunicationIOCTL();
						break;
					case CommunicationInterface.MCI:
						controller		= new CommunicationMCI();
						break;
				}
			}

			return controller;
		}

		private bool PerformAction(char drive, CommunicationInterface comInterface, DriveOperationType operationType)
		{
			DriveOperations					controller		= GetCommunicationInterface(comInterface);
			bool							returnValue		= false;

			// An operation type the switch does not cover returns false without touching the
			// drive.
			switch(operationType)
			{
				case DriveOperationType.Eject:
					returnValue				= controller.Eject(drive);
					break;
				case DriveOperationType.Close:
					returnValue				= controller.Close(drive);
					break;
			}

			return returnValue;
		}

		#endregion

		#region OnHandlersCall

		/// <summary>
		/// Matches SendOrPostCallback so it serves as both the posted async callback and a direct
		/// call; casting to EventArgs accepts either args type.
		/// </summary>
		private void OnDriveEjectCompleted(object state)
		{
			if(DriveEjectCompleted == null)
				return;

			DriveEjectCompleted(this, (EventArgs)state);
		}

		private void OnDriveCloseCompleted(object state)
		{
			if(DriveCloseCompleted == null)
				return;

			DriveCloseCompleted(this, (EventArgs)state);
		}

		#endregion

		#region Synchronous methods

		public bool EjectSync(char drive, CommunicationInterface comInterface)
		{
			return PerformOperationSync(drive, comInterface, DriveOperationType.Eject);
		}

		public bool CloseSync(char drive, CommunicationInterface comInterface)
		{
			return PerformOperationSync(drive, comInterface, DriveOperationType.Close);
		}

		private bool PerformOperationSync(char drive, CommunicationInterface comInterface, DriveOperationType operationType)
		{
			bool							returnValue		= false;
			// Back-end exceptions do not escape: handlers get them as Error and the method returns
			// false.
			Exception						error			= null;

			try
			{
				returnValue					= PerformAction(drive, comInterface, operationType);
			}
			catch(Exception ex)
			{
				error						= ex;
			}

			DriveOperationCompletedSyncEventArgs res = new DriveOperationCompletedSyncEventArgs(drive, returnValue, error);

			switch(operationType)
			{
				case DriveOperationType.Eject:
					OnDriveEjectCompleted(res);
					break;
				case DriveOperationType.Close:
					OnDriveCloseCompleted(res);
					break;
			}

			return returnValue;
		}
		
		#endregion

		#region Asynchronous methods

		public object EjectAsync(char drive, CommunicationInterface comInterface)
		{
			return CallWorkerAsync(drive, DriveOperationType.Eject, comInterface);
		}

		public object CloseAsync(char drive, CommunicationInterface comInterface)
		{
			return CallWorkerAsync(drive, DriveOperationType.Close, comInterface);
		}

		public void CancelAsync(object taskId)
		{
			// Removing a key that is already gone does nothing, so the early return only saves a
			// lock.
			if(TaskCancelled(taskId))
				return;

			lock(ldicTasksAsyncOperation.SyncRoot)
			{
				ldicTasksAsyncOperation.Remove(taskId);
			}
		}

		public void CancelAllAsync()
		{
			// Workers that already read the dictionary still finish and report Cancelled as false.
			lock(ldicTasksAsyncOperation.SyncRoot)
			{
				ldicTasksAsyncOperation.Clear();
			}
		}

		private delegate void WorkEventHandler(char drive, DriveOperationType operationType, CommunicationInterface comInterface, AsyncOperation asyncOp);

		private void InitializeAsynchronousComponents()
		{
			ldicTasksAsyncOperation			= new ListDictionary();
			callbackEjectCompleted			+= OnDriveEjectCompleted;
			callbackCloseCompleted			+= OnDriveCloseCompleted;
		}

		private object CallWorkerAsync(char drive, DriveOperationType operationType, CommunicationInterface comInterface)
		{
			AsyncOperation		taskAsyncOp	= CreateTask();
			WorkEventHandler	worker		= PerformOperationAsync;

			worker.BeginInvoke(drive, operationType, comInterface, taskAsyncOp, null, null); //Hey, we don't need no callback here!

			// The state is the Guid key: callers pass it to CancelAsync and get it back as
			// UserState in the completion args.
			return taskAsyncOp.UserSuppliedState;
		}

		private AsyncOperation CreateTask()
		{
			Guid				taskId		= Guid.NewGuid();
			// CreateOperation captures the current SynchronizationContext, so the completion posts
			// back to the starting thread, such as a UI thread.
			AsyncOperation		returnValue	= AsyncOperationManager.CreateOperation(taskId);

			lock(ldicTasksAsyncOperation.SyncRoot)
			{
				ldicTasksAsyncOperation.Add(taskId, returnValue);
			}

			return returnValue;
		}

		private void PerformOperationAsync(char drive, DriveOperationType operationType, CommunicationInterface comInterface, AsyncOperation asyncOp)
		{
			Exception			error		= null;
			bool				result		= false;
			// A task found cancelled here skips the drive; its entry is already gone, so nothing
			// is removed.
			bool				cancelled	= TaskCancelled(asyncOp.UserSuppliedState);

			if(!cancelled)
			{
				try
				{
					result					= PerformAction(drive, comInterface, operationType);
				}
				catch(Exception ex)
				{
					error					= ex;
				}

				lock(ldicTasksAsyncOperation.SyncRoot)
				{
					ldicTasksAsyncOperation.Remove(asyncOp.UserSuppliedState);
				}
			}

			DriveOperationCompletedAsyncEventArgs res = new DriveOperationCompletedAsyncEventArgs(drive, result, error, cancelled, asyncOp.UserSuppliedState);

			// PostOperationCompleted ends the AsyncOperation, so each task posts once.
			switch(operationType)
			{
				case DriveOperationType.Eject:
					asyncOp.PostOperationCompleted(callbackEjectCompleted, res);
					break;

				case DriveOperationType.Close:
					asyncOp.PostOperationCompleted(callbackCloseCompleted, res);
					break;
			}
		}

		private bool TaskCancelled(object taskId)
		{
			lock(ldicTasksAsyncOperation.SyncRoot)
			{
				return !ldicTasksAsyncOperation.Contains(taskId);
			}
		}

		#endregion
	}

	#region DriveOperationCompletedSyncEventArgs

	public class DriveOperationCompletedSyncEventArgs : EventArgs
	{
		public DriveOperationCompletedSyncEventArgs(char drive, bool result, Exception ex)
		{
			Drive					= drive;
			Result					= result;
			Error					= ex;
		}

		public char Drive { get; private set; }
		public bool Result { get; private set; }
		public Exception Error { get; private set; }
	}

	#endregion

	#region DriveOperationCompletedAsyncEventArgs

	/// <summary>
	/// Drive and Result call RaiseExceptionIfNecessary, so they throw when the task was cancelled
	/// or failed; handlers should check Cancelled and Error first.
	/// </summary>
	public class DriveOperationCompletedAsyncEventArgs : AsyncCompletedEventArgs
	{
		private char						drive;
		private bool						result;

		public DriveOperationCompletedAsyncEventArgs(char drive, bool result, Exception error, bool cancelled, object state) : base(error, cancelled, state)
		{
			this.drive						= drive;
			this.result						= result;
		}

		public char Drive
		{
			get
			{
				RaiseExceptionIfNecessary();
				return drive;
			}
		}

		public bool Result
		{
			get
			{
				RaiseExceptionIfNecessary();
				return result;
			}
		}
	}

	#endregion
}
