/*
 * Emails a new user their dni and password, using SMTP settings read from App.config. Any failure
 * is caught and written to the error log, so the caller is never told whether the mail went out.
 */
using System;
using System.Configuration;
using System.Net.Configuration;
using System.Net.Mail;

namespace Digitalizador
{
    class ClassManejadorMail
    {
        //Enviar al usuario nuevo su dni y contraseña. Servidor, puerto y remitente salen de App.config (system.net/mailSettings)
        public static void registroUsuario(string email, string contraseña, string dni)
        {
            try
            {
                // If the smtp section is missing, this yields null, and smtp.From then throws
                // inside the try, which ends up in the error log.
                SmtpSection smtp = (SmtpSection)ConfigurationManager.GetSection("system.net/mailSettings/smtp");
                MailMessage mensaje = new MailMessage(smtp.From, email, "Registro de usuario Digitalizador",
                    "Su usuario del Digitalizador fue creado.\r\nDni : " + dni + "\r\nContraseña : " + contraseña);
                // The parameterless SmtpClient reads its host and port from the same mailSettings
                // section.
                using (SmtpClient cliente = new SmtpClient())
                {
                    cliente.Send(mensaje);
                }
                ClassLogs.StgrabarActividadesGenerales("Mail de registro , email : " + email);
            }
            catch (Exception e)
            {
                // Only the email address and the exception message are logged here; the password
                // is left out.
                ClassLogs.StgrabarError("Error al enviar mail de registro , email : " + email + " ,Error : " + e.Message);
            }
        }
    }
}
