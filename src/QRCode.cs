namespace QRCode
{
}
