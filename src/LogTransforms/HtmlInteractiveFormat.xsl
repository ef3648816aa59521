<?xml version="1.0" encoding="utf-8"?>
<!-- The head of the HTML report. Its output must end with exactly
     </td></tr></tbody></table></body></html>: the events are written over that end, and it is written back. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8" indent="no"/>
  <xsl:param name="date"/>
  <xsl:param name="showErrors" select="'1'"/>
  <xsl:param name="showWarnings" select="'1'"/>
  <xsl:param name="showMessages" select="'1'"/>
  <xsl:param name="showFiles" select="'1'"/>
  <xsl:param name="showExceptions" select="'0'"/>
  <xsl:param name="filesPath"/>
  <xsl:param name="addressText"/>
  <xsl:param name="footerLogoUrl"/>
  <xsl:param name="headerLogoUrl"/>

  <xsl:template match="/">
    <html>
      <head>
        <meta http-equiv="X-UA-Compatible" content="IE=edge"/>
        <title>Job log report</title>
        <style>
          body { font-family: Segoe UI, Arial, sans-serif; font-size: 10pt }
          .error { color: #b00000 } .warning { color: #a06000 } .file { color: #505050 }
        </style>
      </head>
      <body>
        <table width="100%">
          <thead>
            <tr><td><xsl:if test="$headerLogoUrl != ''"><img src="{$headerLogoUrl}" alt=""/></xsl:if></td></tr>
          </thead>
          <tfoot>
            <tr>
              <td>
                <xsl:if test="$footerLogoUrl != ''"><img src="{$footerLogoUrl}" alt=""/></xsl:if>
                <div><xsl:value-of select="$addressText"/></div>
              </td>
            </tr>
          </tfoot>
          <tbody>
            <tr>
              <td>
                <h2>Job log report: <xsl:value-of select="$date"/></h2>
                <p>
                  <xsl:text>Errors: </xsl:text>
                  <xsl:choose>
                    <xsl:when test="$showExceptions = '1'"><xsl:value-of select="count(//error[@type])"/></xsl:when>
                    <xsl:otherwise><xsl:value-of select="count(//error[@type != 'exception'])"/></xsl:otherwise>
                  </xsl:choose>
                  <xsl:value-of select="concat(', Warnings: ', count(//warning), ', Messages: ', count(//info))"/>
                </p>
                <p>
                  <xsl:text>Shows:</xsl:text>
                  <xsl:if test="$showErrors = '1'"> errors</xsl:if>
                  <xsl:if test="$showExceptions = '1'"> exceptions</xsl:if>
                  <xsl:if test="$showWarnings = '1'"> warnings</xsl:if>
                  <xsl:if test="$showMessages = '1'"> messages</xsl:if>
                  <xsl:if test="$showFiles = '1'"> files</xsl:if>
                </p>
                <xsl:if test="$filesPath != ''"><p>Files log: <xsl:value-of select="$filesPath"/></p></xsl:if>
              </td>
            </tr>
            <tr><td></td></tr>
          </tbody>
        </table>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
