/*
 * Reads the current user's personal certificate store, opening it read-only afresh on each call.
 * Listing keeps only certificates that hold a private key. Chain building and signing first look
 * up one certificate by serial number and return an empty list or null when none matches. Chains
 * come back leaf first as Base64 DER, and signatures as Base64 RSA PKCS#1 v1.5 over SHA-256.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace LorriNex.LocalCertificate.CertStuff
{
    /// <summary>
    /// Lists, chains and signs with the certificates that the USB key's middleware puts into the
    /// current user's personal store.
    /// </summary>
    public static class UsbKeyUtilities
    {
        public static List<CertReturn> ListCerts(Action<string> log)
        {
            var certs = new List<CertReturn>();
            using var store = OpenStore();
            foreach (var cert in store.Certificates.Where(c => c.HasPrivateKey))
            {
                log(cert.Subject);
                certs.Add(new CertReturn
                {
                    SerialNumber = cert.SerialNumber,
                    Subject = cert.Subject,
                    Issuer = cert.Issuer,
                    NotAfter = cert.NotAfter
                });
            }
            return certs;
        }

        public static List<string> GetChain(string serial)
        {
            var chainList = new List<string>();
            var cert = Find(serial);
            if (cert == null)
            {
                return chainList;
            }

            using var chain = new X509Chain();
            // Revocation is not checked, so building the chain needs no network access to CRLs or
            // OCSP responders.
            chain.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
            // An untrusted root only fails the verdict; the elements are built all the same.
            chain.Build(cert);
            foreach (var element in chain.ChainElements)
            {
                chainList.Add(Convert.ToBase64String(element.Certificate.RawData));
            }
            return chainList;
        }

        public static string SignData(string serialNumber, string digest, bool hashFirst)
        {
            var cert = Find(serialNumber);
            if (cert == null)
            {
                return null;
            }

            // The digest arrives as Base64; any input that is not valid Base64 throws a
            // FormatException here.
            byte[] hash = Convert.FromBase64String(digest);
            // With hashFirst, the decoded bytes are treated as data and hashed here; otherwise
            // they must already be a 32-byte SHA-256 digest, because SignHash signs them as given.
            if (hashFirst)
            {
                hash = SHA256.HashData(hash);
            }
            using RSA rsa = cert.GetRSAPrivateKey();
            return Convert.ToBase64String(rsa.SignHash(hash, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1));
        }

        private static X509Certificate2 Find(string serial)
        {
            using var store = OpenStore();
            // The match ignores the case of hex letters, so a lowercase serial, such as the one
            // the tests send, still finds the certificate.
            return store.Certificates
                .FirstOrDefault(c => string.Equals(c.SerialNumber, serial, StringComparison.OrdinalIgnoreCase));
        }

        private static X509Store OpenStore()
        {
            var store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            return store;
        }
    }
}
