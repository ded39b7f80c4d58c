/// <summary>
/// Enumerations select how a camera path is drawn and which preset movement and rotation speed
/// behaviour applies; PathType starts at one.
/// </summary>
public enum PathType 
{ 
	None = 1, 
	PathOnly = 2, 
	PathAndFrustum = 3
}
public enum CameraSpeedOptions 
{ 
	Slow, 
	Medium, 
	Fast, 
	Faster, 
	Custom, 
	Curve, 
	MobileCurve,
	Instant,
	Lerp
}
public enum CameraRotationSpeedOptions
{ 
	SuperSlow, 
	Slow, 
	Medium, 
	Fast, 
	Faster, 
	SuperFast, 
	Custom, 
	Instant, 
	FollowTarget,
	Lerp
}
