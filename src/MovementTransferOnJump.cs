/*
 * Declares a serializable enum of four values: None, InitTransfer, PermaTransfer and PermaLocked.
 */
using System;

[Serializable]
public enum MovementTransferOnJump
{
	None,
	InitTransfer,
	PermaTransfer,
	PermaLocked
}
