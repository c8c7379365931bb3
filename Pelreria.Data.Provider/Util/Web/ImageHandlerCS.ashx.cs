/*
 * Serves a card's photo or signature as image bytes over HTTP. ProcessRequest reads the query
 * string and the session user, then GetImage takes base64 data held in session if present,
 * otherwise fetches the image from SmartDllConnections by the card key in ImageID. A result longer
 * than one byte is written with a filtered content type; otherwise a default image file from the
 * application folder is sent and the response is ended. The query values are kept in instance
 * fields that each request overwrites first.
 */
using System;
using System.Web;
using System.Web.SessionState;
using Pelreria.Util.Context;
using Pelreria.Util.EntraPass;
using Pelreria.Data.Provider;
using Pelreria.Data.Provider.Base;


namespace Pelreria.Util.Web
{
    public class ImageHandlerCS : IHttpHandler, IRequiresSessionState
    {
        /// <summary>
        /// Returning true lets ASP.NET reuse one instance for many requests, so the fields below
        /// only hold values between the assignments at the top of ProcessRequest and the end of
        /// that call.
        /// </summary>
        public bool IsReusable
        {
            get
            {
                return true;
            }
        }
        SmartDllConnections SmartDllCon = new SmartDllConnections();

        public const string KT_IMAGE_ID = "ImageID";
        public const string KT_IMAGECONTENTTYPE = "ContentType";
        public const string KT_IMAGETYPE = "IMAGETYPE";
        public const string KT_UserCardPicture = "UserCardPicture";
        public const string KT_UserCardSignature = "UserCardSignature";

        private string imageType;
        private string imageID;
        private string imageContentType;

        public void ProcessRequest(HttpContext context)
        {

            string needLogo = context.Request.QueryString["LOGO"];
            imageID = context.Request.QueryString[KT_IMAGE_ID];
            imageType = context.Request.QueryString[KT_IMAGETYPE];
            imageContentType = context.Request.QueryString[KT_IMAGECONTENTTYPE];

            UserContext user = (UserContext)context.Session["CurrentUser"];

            // A one-byte array means no image here: the length check below sends any result of one
            // byte or less, or null, to the default image, which matches the placeholders returned
            // by GetCardPicture and GetCardSignature.
            byte[] image = new byte[1]; ;

            // Only the exact text "false" produces output; a missing LOGO parameter or any other
            // value leaves the response empty.
            if (needLogo == "false")
            {

                image = GetImage(imageID, user, imageType,context);

                if (image != null && image.Length > 1)
                {
                    context.Response.ContentType = GetImageContentType(imageContentType);
                    context.Response.AddHeader("X-Content-Type-Options", "nosniff");
                    context.Response.BinaryWrite(image);
                }
                else // Sinon on retourne l'image par défaut
                {
                    // If IMAGETYPE matches neither constant, the path stays empty and getFile
                    // receives the application folder itself; getFile returns an empty array when
                    // the file cannot be opened.
                    string entrapassImageUrl = string.Empty;
                    // Determine l'image selon le type
                    switch (imageType)
                    {
                        case KT_UserCardPicture:
                            entrapassImageUrl = @"Common\Images\photo.jpg";
                            break;
                        case KT_UserCardSignature:
                            entrapassImageUrl = @"Common\Images\Signature.jpg";
                            break;
                    }

                    // Ouvre l'image
                    byte[] img = Tool.getFile(context.Request.PhysicalApplicationPath.ToString() + entrapassImageUrl);
                    // Clear discards anything already buffered, and End stops the request right
                    // after the default image is written.
                    context.Response.Clear();
                    context.Response.BinaryWrite(img);
                    context.Response.End();
                }
            }
        }

        /// <summary>
        /// Permet de récuperer une image en fonction de son type
        /// </summary>
        /// <param name="imageID"></param>
        /// <param name="user"></param>
        /// <param name="imageType"></param>
        /// <returns></returns>
        private byte[] GetImage(string imageID,UserContext user, string imageType,HttpContext context)
        {
            byte[] img = null;
            switch (imageType)
            {
                case KT_UserCardPicture:
                    // An image held in session takes precedence over the stored one for the same
                    // type; the signature case follows the same rule.
                    if (context.Session["NewPicCapture"] != null)
                    {
                        img = GetCardPictureCapture(context);
                    }
                    else
                    {
                        img = GetCardPicture(imageID, user);
                    }
                    break;

                case KT_UserCardSignature:
                    if (context.Session["NewSignature"] != null)
                        img = GetCardSignaturePad(context);
                    else
                        img = GetCardSignature(imageID, user);
                    break;
            }

            return img;
        }
        /// <summary>
        /// For example, "image/png" is kept, while "image/svg+xml", "text/html" or a missing value
        /// all become "application/octet-stream".
        /// </summary>
        private static string GetImageContentType(string contentType)
        {
            if (!string.IsNullOrEmpty(contentType)
                && contentType.StartsWith("image/", StringComparison.OrdinalIgnoreCase)
                && contentType.IndexOf("svg", StringComparison.OrdinalIgnoreCase) < 0)
                return contentType;
            return "application/octet-stream";
        }

        private byte[] GetCardPictureCapture(HttpContext context)
        {
            // The session value is converted with ToString and must be valid base64, otherwise
            // Convert.FromBase64String throws FormatException.
            return Convert.FromBase64String(context.Session["NewPicCapture"].ToString());
        }

        private byte[] GetCardSignaturePad(HttpContext context)
        {
            return Convert.FromBase64String(context.Session["NewSignature"].ToString());
        }


        /// <summary>
        /// Retourne la photo associé à une carte
        /// </summary>
        /// <param name="imageID"></param>
        /// <param name="user"></param>
        /// <returns></returns>
        private byte[] GetCardPicture(string imageID, UserContext user)
        {
            ReturnSendData rsd = new ReturnSendData();
            UserCard myTempUserCard = new UserCard();
            // A missing ImageID parameter makes imageID null, so ToString throws before the user
            // is checked.
            myTempUserCard.PKDATA = imageID.ToString();

            if (user != null)
            {
                rsd = SmartDllCon.GetCardPicture(user.LoginStruct, myTempUserCard);


                // The no-picture detail is turned into the one-byte placeholder so ProcessRequest
                // shows the default photo; any other detail returns byteArray as received.
                if (rsd.Detail != "SMARTLINK_NO_PICTURE")
                    return rsd.byteArray;
                else
                    return new byte[1];

            }
            else
            {
                return new byte[1];
            }
        }

        /// <summary>
        /// Retourne la signature associé à une carte
        /// </summary>
        /// <param name="imageID"></param>
        /// <param name="user"></param>
        /// <returns></returns>
        private byte[] GetCardSignature(string imageID, UserContext user)
        {
            ReturnSendData rsd = new ReturnSendData();
            UserCard myTempUserCard = new UserCard();
            myTempUserCard.PKDATA = imageID.ToString();

            if (user != null)
            {
                rsd = SmartDllCon.GetCardSignature(user.LoginStruct, myTempUserCard);

                // Same rule as GetCardPicture, keyed on the no-signature detail, so a card without
                // a signature gets the default signature image.
                if (rsd.Detail != "SMARTLINK_NO_SIGNATURE")
                    return rsd.byteArray;
                else
                    return new byte[1];

            }
            else
            {
                return new byte[1];
            }
        }
    }
}
