// The bridge's classes name its services by these names; the public classes are those services.
global using GCHandleConverter = WinRTBridge.GCHandledObjects;
global using GCHandleTable = WinRTBridge.GCHandles;
global using ExceptionHandlingService = WinRTBridge.ExceptionHandling;
global using MarshallingService = WinRTBridge.Marshalling;
global using ArrayToolsService = WinRTBridge.ArrayTools;
